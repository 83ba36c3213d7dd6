/*
 * A read-only detail window for one group. The constructor builds one label and one text box per
 * header column, then copies buff into the boxes in index order. The close button is its only
 * action.
 */
namespace ZalleVik
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the 15 fields of one group, read-only, labelled with the header names in
    /// Almenix_main.head.
    /// </summary>
    public class ZalleVikInfo : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label[] label = new System.Windows.Forms.Label[Almenix_main.headsu];
        private System.Windows.Forms.TextBox[] textBox = new System.Windows.Forms.TextBox[Almenix_main.headsu];
        private System.Windows.Forms.Button button1;

        public ZalleVikInfo(string[] buff)
        {
            InitializeComponent();

            //選択行の内容
            for (int i = 0; i < Almenix_main.headsu; i++)
            {
                // buff needs at least Almenix_main.headsu entries, or this throws
                // IndexOutOfRangeException; any extra entries are ignored.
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
                this.textBox[i].BackColor = System.Drawing.Color.Honeydew;
                this.textBox[i].Location = new System.Drawing.Point(130, 18 + i * 28);
                this.textBox[i].ReadOnly = true;
                this.textBox[i].Size = new System.Drawing.Size(370, 23);
                this.textBox[i].TabIndex = i;
                this.Controls.Add(this.label[i]);
                this.Controls.Add(this.textBox[i]);
            }
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(362, 445);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 39);
            this.button1.TabIndex = 15;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ZalleVikInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(516, 496);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ZalleVikInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "グループ情報";
            this.ResumeLayout(false);
        }
        #endregion

        //閉じる
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
