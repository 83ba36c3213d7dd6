/*
 * A confirmation window for deleting one group. The constructor reads the file up to the chosen
 * row and shows that raw line read-only. 削除 passes the stored row to sub_lib.sub_frec_del and
 * reports a non-zero result, and キャンセル only closes. Both buttons close the form.
 */
namespace ZalleVik
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Asks before deleting data row G_rc of Almenix_main.UG_FP, showing that group's line.
    /// </summary>
    public class ZalleVikdata_Del : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Set only in the constructor: the grid row index, which is the data line's place.
        /// </summary>
        private int G_rc;

        public ZalleVikdata_Del(int rc)
        {
            InitializeComponent();

            G_rc = rc;

            // Data row rc is file line rc + 1, after the header line.
            string line = "";
            System.IO.StreamReader sr = new System.IO.StreamReader(Almenix_main.UG_FP,
                System.Text.Encoding.Default);
            // This reads rc + 2 lines and keeps the last one. For rc = 0 it reads the header, then
            // the first data line. If the file is shorter, ReadLine returns null and the box shows
            // nothing.
            for (int i = 0; i <= rc + 1; i++)
            {
                line = sr.ReadLine();
            }
            sr.Close();

            textBox1.Text = line;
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.ForestGreen;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "このグループを削除しますか？";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Honeydew;
            this.textBox1.Location = new System.Drawing.Point(16, 48);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(484, 80);
            this.textBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button1.Location = new System.Drawing.Point(218, 140);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 39);
            this.button1.TabIndex = 2;
            this.button1.Text = "削除";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2.Location = new System.Drawing.Point(362, 140);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(138, 39);
            this.button2.TabIndex = 3;
            this.button2.Text = "キャンセル";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // ZalleVikdata_Del
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(516, 191);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ZalleVikdata_Del";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "グループデータ削除";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        //削除
        private void button1_Click(object sender, EventArgs e)
        {
            // sub_frec_del drops line G_rc + 1, so the header line stays.
            sub_lib sublib = new sub_lib();
            int err = sublib.sub_frec_del(Almenix_main.UG_FP, G_rc);
            if (err != 0)
            {
                MessageBox.Show("グループデータの削除に失敗しました。", "エラー通知");
            }

            // The form closes whether or not the delete succeeded.
            this.Close();
        }

        //キャンセル
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
