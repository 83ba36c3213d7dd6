/*
 * Turns one group's notice into labelled text for copying. The constructor joins the values passed
 * to it into lines, each a bracketed label such as 【場所】 followed by the value and ending in CRLF,
 * and places them in the multiline box. The date line replaces the holding-method line only when
 * the flag is set. The copy button puts the box's text on the clipboard; nothing is saved, and
 * closing discards the text.
 */
namespace ZalleVik
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Copy-and-paste board: the notice of one group as text, one item a line, to be copied and
    /// pasted elsewhere.
    /// </summary>
    public class Almenix_Bord : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Honeydew;
            this.textBox1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(15, 15);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(454, 260);
            this.textBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.Color.ForestGreen;
            this.button1.Location = new System.Drawing.Point(187, 284);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 39);
            this.button1.TabIndex = 1;
            this.button1.Text = "コピー";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new System.Drawing.Point(331, 284);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(138, 39);
            this.button2.TabIndex = 2;
            this.button2.Text = "閉じる";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Almenix_Bord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(484, 335);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Almenix_Bord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "コピペボード";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        // 子画面表示
        public Almenix_Bord(string gcode, string gname, string kaisai, string kaisainai, string yotei1_flg, string yotei1_ymd, string hm_from, string hm_to, string basho, string syusai, string mail, string memo)
        {
            // The controls are created here, so this call must come before textBox1 is filled.
            InitializeComponent();

            string naiyou = "";
            naiyou += "【グループ名】" + gname + "\r\n";  // グループ名
            naiyou += "【内容】" + kaisainai + "\r\n";  // 内容

            // As in the schedule screen: the date line only for this exact flag text, the
            // holding method otherwise. yotei1_ymd comes as yyyy/MM/dd from the main screen.
            if (yotei1_flg == "設定あり")
            {
                // Convert.ToDateTime parses the text with the current culture and throws if it is
                // not a date, in which case the form fails to open.
                DateTime daytime = Convert.ToDateTime(yotei1_ymd);
                // Formatting DayOfWeek with "d" gives its number, 0 for Sunday through 6 for
                // Saturday, which selects one character: a Wednesday gives 3, and so 水.
                string youbi = "日月火水木金土".Substring(int.Parse(daytime.DayOfWeek.ToString("d")), 1);
                string strc_from = " (" + youbi + ") ";
                // The line reads 【日時】, then the date, then " (水) ", then hm_from ～ hm_to.
                naiyou += "【日時】" + yotei1_ymd + strc_from + hm_from + " ～ " + hm_to + "\r\n";     // 日時
            }
            else
            {
                naiyou += "【開催方法】" + kaisai + "\r\n";           // 開催方法
            }
            naiyou += "【場所】" + basho + "\r\n";  // 場所
            naiyou += "【主催】" + syusai + "\r\n";  // 主催
            naiyou += "【連絡先】" + mail + "\r\n";  // 連絡先
            naiyou += "【メモ】" + memo + "\r\n";  // メモ
            this.textBox1.Text = naiyou;
        }

        // コピー
        private void button1_Click(object sender, EventArgs e)
        {
            // The box's text as it stands, with any change typed into it.
            Clipboard.SetText(this.textBox1.Text);
        }

        // 閉じる
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
