/*
 * An edit window for one group line. The constructor records the mode and row, titles the form for
 * adding or changing, and fills one text box per header column from buff. Pressing 登録 joins the
 * boxes into one comma line and passes it with the file path to sub_lib: mode 1 appends the line,
 * and any other mode replaces a line. A non-zero result shows an error, and the form closes either
 * way; キャンセル closes without writing.
 */
namespace ZalleVik
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Adds (mode 1) or changes (mode 2) one group line of Almenix_main.UG_FP. The 15 boxes hold
    /// the fields in grid column order, labelled with the header names in Almenix_main.head.
    /// </summary>
    public class ZalleVikSet : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label[] label = new System.Windows.Forms.Label[Almenix_main.headsu];
        private System.Windows.Forms.TextBox[] textBox = new System.Windows.Forms.TextBox[Almenix_main.headsu];
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Set only in the constructor: 1 appends a line, 2 replaces data row G_rc.
        /// </summary>
        private int G_mode;
        private int G_rc;

        public ZalleVikSet(int mode, string[] buff, int rc)
        {
            InitializeComponent();

            G_mode = mode;
            G_rc = rc;

            // Any mode other than 1 is handled as a change, both here and in button1_Click.
            if (mode == 1)
            {
                this.Text = "グループデータ追加";
            }
            else
            {
                this.Text = "グループデータ変更";
            }

            //各項目の初期値
            for (int i = 0; i < Almenix_main.headsu; i++)
            {
                // A buff shorter than the number of boxes throws IndexOutOfRangeException before
                // the form is shown.
                this.textBox[i].Text = buff[i];
            }
        }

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
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label, textBox
            // 
            // Made here, before ResumeLayout, so that the form's auto scaling moves them with the
            // buttons.
            for (int i = 0; i < Almenix_main.headsu; i++)
            {
                this.label[i] = new System.Windows.Forms.Label();
                this.label[i].ForeColor = System.Drawing.Color.ForestGreen;
                this.label[i].Location = new System.Drawing.Point(16, 22 + i * 28);
                this.label[i].Size = new System.Drawing.Size(110, 18);
                this.label[i].Text = Almenix_main.head[i];
                this.textBox[i] = new System.Windows.Forms.TextBox();
                this.textBox[i].Location = new System.Drawing.Point(130, 18 + i * 28);
                this.textBox[i].Size = new System.Drawing.Size(370, 23);
                this.textBox[i].TabIndex = i;
                this.Controls.Add(this.label[i]);
                this.Controls.Add(this.textBox[i]);
            }
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.Color.DarkGreen;
            this.button1.Location = new System.Drawing.Point(218, 445);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 39);
            this.button1.TabIndex = 15;
            this.button1.Text = "登録";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2.Location = new System.Drawing.Point(362, 445);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(138, 39);
            this.button2.TabIndex = 16;
            this.button2.Text = "キャンセル";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // ZalleVikSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(516, 496);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ZalleVikSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "グループデータ";
            this.ResumeLayout(false);
        }
        #endregion

        //登録
        private void button1_Click(object sender, EventArgs e)
        {
            // Joined with commas and no quoting, as fnc_Init splits the line; a comma typed in a
            // box therefore starts a new field.
            string line = textBox[0].Text;
            // Boxes holding "A", "" and "C" give "A,,C". An empty box still adds its comma, so the
            // field count stays the same.
            for (int i = 1; i < Almenix_main.headsu; i++)
            {
                line = line + "," + textBox[i].Text;
            }

            sub_lib sublib = new sub_lib();
            int err;
            if (G_mode == 1)
            {
                err = sublib.sub_fput(Almenix_main.UG_FP, line);
            }
            else
            {
                // Data row G_rc is file line G_rc + 1, after the header line.
                err = sublib.sub_fup(Almenix_main.UG_FP, line, G_rc + 1);
            }
            if (err != 0)
            {
                MessageBox.Show("グループデータの登録に失敗しました。", "エラー通知");
            }

            // The form also closes after a failed write; nothing here retries.
            this.Close();
        }

        //キャンセル
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
