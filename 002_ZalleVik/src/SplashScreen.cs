/*
 * A borderless, centred startup window with no taskbar button whose only content is one label;
 * setting ProgressMsg replaces that label's text, so callers can report each loading step.
 */
using System;
using System.Windows.Forms;

namespace ZalleVik
{
    /// <summary>
    /// 起動時のスプラッシュ画面です。Form1_Load が読み込み中の内容を ProgressMsg に渡します。
    /// </summary>
    public class SplashScreen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;

        public SplashScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ラベルに表示する進行状況の文字列です。
        /// </summary>
        public string ProgressMsg
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        #region コンポーネント デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.ForestGreen;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(376, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "「 とも＋ 」を起動しています･････";
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
