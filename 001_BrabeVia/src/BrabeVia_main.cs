/*
 * Lets the user pick recipients from a group's member list and send one mail to them. The
 * constructor loads the mail settings through Almenix_Lib, reads files\<group code>.txt into name
 * and address pairs, lists each member that has an address as a pre-checked item, and fills the
 * subject and body. On 送信 the checked addresses, subject, body and sender are copied into the
 * static UG_ fields, and a new Almenix_Lib sends from them, so those fields must be set before
 * sub_mail_send runs. The list box items and mail_adr share one index, and the send step relies on
 * that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BrabeVia
{
    /// <summary>
    /// ともメール: sends the group's notice to the checked members. Program.Main sets the UG_PRM_MAIL_*
    /// fields from its arguments before this form is made; Almenix_Lib fills and uses the other fields.
    /// </summary>
    public class BrabeVia_main : Form
    {
        public static string UG_PRM_MAIL_SENDER, UG_PRM_MAIL_GCODE, UG_PRM_MAIL_GNAME, UG_PRM_MAIL_TITLE, UG_PRM_MAIL_WORDSFP;
        public static string UG_SetID, UG_Name, UG_MailServer, UG_SMTPServer, UG_SMTPAUTH, UG_SMTPPort, UG_POP3Port, UG_LeaveServer, UG_UserID, UG_PassWd, UG_YourName, UG_MailAddress;
        public static string UG_Signature, UG_CC, UG_BCC, UG_BCC_ORG, UG_ReplyTo, UG_TO, UG_HONBUN, UG_MAIL_TITLE, UG_CCWK, UG_BCCWK, UG_MAIL_SENDER;
        /// <summary>
        /// This name appears only in the failure message shown to the user; this form never opens
        /// the file.
        /// </summary>
        public static string LOG_FILE = "eLt_history.txt";

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        // 宛先一覧の各項目のメールアドレス(checkedListBox1 と同じ並び)
        private List<string> mail_adr = new List<string>();

        public BrabeVia_main()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            Almenix_Lib lib = new Almenix_Lib();

            //メール設定情報の取得
            if (lib.sub_info_get() != 0)
            {
                MessageBox.Show("メール設定情報(eLt_info.xml)が読み込めません。", "エラー通知");
            }
            lib.sub_option_get();

            //宛先一覧の作成(氏名, メールアドレス)
            string[,] personal_list = new string[100, 2];
            // The path is relative to the current directory. The member screen writes this same
            // file, with the name in field 0 and the address in field 10. su bounds how many rows
            // of personal_list the loop reads, and the array has room for 100.
            int su = lib.sub_make_list("files\\" + UG_PRM_MAIL_GCODE + ".txt", 0, ref personal_list, 0, 10);
            for (int ix = 0; ix < su; ix++)
            {
                string adr = personal_list[ix, 1].Trim();
                // Members without an address get no item, so the items and mail_adr stay in step:
                // rows A, B (no address) and C give items 0 = A and 1 = C, and mail_adr[1] holds
                // C's address.
                if (adr == "")
                {
                    continue;
                }
                mail_adr.Add(adr);
                // Items are added checked, so by default every listed member receives the mail.
                this.checkedListBox1.Items.Add(personal_list[ix, 0] + " <" + adr + ">", true);
            }

            //件名と本文(文面ファイル + 署名)
            this.textBox1.Text = UG_PRM_MAIL_TITLE;
            string letter = "";
            // If the letter file is missing or unreadable, the empty catch leaves letter as "",
            // and the body is just the signature.
            try
            {
                letter = File.ReadAllText(UG_PRM_MAIL_WORDSFP, Encoding.Default);
            }
            catch
            {
            }
            // The signature is appended with no separator, so any blank line before it must come
            // from the end of the letter file or from the signature itself.
            this.textBox2.Text = letter + UG_Signature;

            this.label1.Text = UG_PRM_MAIL_GNAME + "  (" + UG_PRM_MAIL_SENDER + ")";
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::BrabeVia.Properties.Resources.ともメール80;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 80);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(104, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = " n ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.ForestGreen;
            this.label2.Location = new System.Drawing.Point(12, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "宛先";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BackColor = System.Drawing.Color.Honeydew;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkedListBox1.Location = new System.Drawing.Point(12, 124);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(576, 124);
            this.checkedListBox1.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.ForestGreen;
            this.label3.Location = new System.Drawing.Point(12, 258);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "件名";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(12, 278);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(576, 19);
            this.textBox1.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.ForestGreen;
            this.label4.Location = new System.Drawing.Point(12, 308);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "本文";
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox2.Location = new System.Drawing.Point(12, 328);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(576, 170);
            this.textBox2.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.Color.ForestGreen;
            this.button1.Location = new System.Drawing.Point(306, 510);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 39);
            this.button1.TabIndex = 8;
            this.button1.Text = "送信";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2.Location = new System.Drawing.Point(450, 510);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(138, 39);
            this.button2.TabIndex = 9;
            this.button2.Text = "閉じる";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // BrabeVia_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.BackgroundImage = global::BrabeVia.Properties.Resources.sky800x700ptn4;
            this.ClientSize = new System.Drawing.Size(600, 560);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BrabeVia_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 「 ともメール 」";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        //送信
        private void button1_Click(object sender, EventArgs e)
        {
            //チェックされた宛先をカンマ区切りで連結
            List<string> to_list = new List<string>();
            // CheckedIndices are item positions, and they index mail_adr directly because the two
            // lists were filled in step.
            foreach (int ix in this.checkedListBox1.CheckedIndices)
            {
                to_list.Add(mail_adr[ix]);
            }
            // Two checked members give "a@x,b@y"; with none checked, UG_TO becomes an empty
            // string.
            UG_TO = string.Join(",", to_list.ToArray());
            // The subject and body are taken as they stand in the boxes when the button is
            // clicked, including any edits.
            UG_MAIL_TITLE = this.textBox1.Text;
            UG_HONBUN = this.textBox2.Text;
            UG_MAIL_SENDER = UG_PRM_MAIL_SENDER;

            Almenix_Lib lib = new Almenix_Lib();
            // A return of 0 means the mail was sent, and 1 means it failed, with the reason in the
            // log. Any other value is reported as an empty recipient, sender address or body.
            int ret = lib.sub_mail_send();
            if (ret == 0)
            {
                MessageBox.Show("送信しました。", "確認表示");
            }
            else if (ret == 1)
            {
                MessageBox.Show("送信できませんでした。\n理由は送信履歴(" + LOG_FILE + ")をご確認ください。", "エラー通知");
            }
            else
            {
                MessageBox.Show("宛先、送信元アドレス、本文のいずれかが空です。", "確認表示");
            }
        }

        //閉じる
        private void button2_Click(object sender, EventArgs e)
        {
            // Closing sends nothing and discards whatever was typed.
            this.Close();
        }
    }
}
