namespace ZalleVik
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Member list of one group. The list is kept in files\&lt;group code&gt;.txt under the current
    /// directory, the same file the mail button reads: no header line, one member a line, the
    /// fields of head joined by commas, written as Shift_JIS.
    /// </summary>
    public class Almenix_Member : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;

        /// <summary>
        /// Column headers, in the order of the fields of a line. Field 0 (the name) and field 10
        /// (the mail address) are the two the mail button reads.
        /// </summary>
        private static string[] head = { "氏名", "ふりがな", "性別", "生年月日", "郵便番号", "住所", "電話番号", "携帯番号", "FAX", "備考", "メールアドレス" };

        /// <summary>
        /// Path of the member file, built in the constructor.
        /// </summary>
        private string G_fp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.GridColor = System.Drawing.Color.Gray;
            this.dataGridView1.Location = new System.Drawing.Point(15, 15);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(754, 388);
            this.dataGridView1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.Color.DarkGreen;
            this.button1.Location = new System.Drawing.Point(487, 412);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 39);
            this.button1.TabIndex = 1;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new System.Drawing.Point(631, 412);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(138, 39);
            this.button2.TabIndex = 2;
            this.button2.Text = "閉じる";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button3.ForeColor = System.Drawing.Color.DarkGreen;
            this.button3.Location = new System.Drawing.Point(15, 412);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(138, 39);
            this.button3.TabIndex = 3;
            this.button3.Text = "追加";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button4.ForeColor = System.Drawing.Color.DarkGreen;
            this.button4.Location = new System.Drawing.Point(159, 412);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(138, 39);
            this.button4.TabIndex = 4;
            this.button4.Text = "削除";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Almenix_Member
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(784, 463);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Almenix_Member";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "メンバー表";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        // 子画面表示
        public Almenix_Member(string gcode, string gname, int rc)
        {
            // rc is the group's row in the main grid; the member file is found by the code alone.
            InitializeComponent();
            this.Text = gname;

            //カレントディレクトリを取得
            string currentdir = System.IO.Directory.GetCurrentDirectory();
            G_fp = currentdir + Almenix_main.FILEDIR + "\\" + gcode + ".txt";

            fnc_Init(G_fp);
        }

        //メンバーファイルをデータグリッドに表示
        private void fnc_Init(string fp)
        {
            for (int i = 0; i < head.Length; i++)
            {
                dataGridView1.Columns.Add(i.ToString(), head[i]);
            }

            // A group without a member file yet starts with an empty list.
            if (System.IO.File.Exists(fp) == false)
            {
                return;
            }

            System.IO.StreamReader sr = new System.IO.StreamReader(fp,
                System.Text.Encoding.Default);
            String line = "";
            do
            {
                line = sr.ReadLine();
                if (line != null)
                {
                    // Fields beyond the eleventh are dropped; missing ones leave empty cells.
                    string[] stArray = line.Split(',');
                    int r = dataGridView1.Rows.Add();
                    for (int j = 0; j < stArray.Length && j < head.Length; j++)
                    {
                        dataGridView1.Rows[r].Cells[j].Value = stArray[j];
                    }
                }
            }
            while (line != null);

            //ファイル閉じる処理
            sr.Close();
        }

        // 保存
        private void button1_Click(object sender, EventArgs e)
        {
            // Takes the text still being typed into a cell as well.
            dataGridView1.EndEdit();

            //Shift-JISで書き込む
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // Replaces the whole file, so deleted rows leave it too. Fields are joined with no
            // quoting, so a field must not contain a comma.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(G_fp, false, sjisEnc);
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                string buff = "";
                for (int j = 0; j < head.Length; j++)
                {
                    if (j > 0)
                    {
                        buff = buff + ",";
                    }
                    buff = buff + (string)row.Cells[j].Value;
                }
                // Rows added but left empty are not written.
                if (buff.Replace(",", "") != "")
                {
                    sw.WriteLine(buff);
                }
            }
            sw.Close();
        }

        // 追加
        private void button3_Click(object sender, EventArgs e)
        {
            // An empty row at the end, its name cell ready for typing. The grid's own new-row line
            // is off: under Mono the first value typed into that line is lost.
            int r = dataGridView1.Rows.Add();
            dataGridView1.CurrentCell = dataGridView1.Rows[r].Cells[0];
            dataGridView1.Focus();
            dataGridView1.BeginEdit(true);
        }

        // 削除
        private void button4_Click(object sender, EventArgs e)
        {
            // Removes the row of the current cell from the list; the file changes on 保存.
            if (dataGridView1.CurrentRow != null)
            {
                dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
            }
            else
            {
                MessageBox.Show("データが選択されていません。", "メッセージ");
            }
        }

        // 閉じる
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
