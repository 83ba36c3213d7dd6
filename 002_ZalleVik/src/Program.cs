/*
 * Starts the main window only when no other copy is running and one of the command-line arguments
 * equals a fixed launch string; every other start shows an error box and ends. Each error box is
 * owned by an invisible, centered, topmost form so that it comes up in front of other windows.
 */
using System;
using System.Windows.Forms;

namespace ZalleVik
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The current process counts itself, so a second copy started under the same process
            // name sees a length of 2 and stops here.
            if (System.Diagnostics.Process.GetProcessesByName(
                System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                System.Windows.Forms.MessageBox.Show("すでに「とも＋」が起動されています。");
                System.Windows.Forms.Application.Exit();

                return;
            }
            
            if (args.Length!=0)
            {
                try
                {
                    // Each argument is compared with this exact string by String.Equals, which is
                    // ordinal and case-sensitive.
                    string str = "LAUNCH_KEY_PLACEHOLDER";
                    foreach (string a in args)
                    {
                        if (str.Equals(a))
                        {
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);
                            // Application.Run blocks until the main form closes, so the loop moves
                            // to the next argument only after that.
                            Application.Run(new Almenix_main());
                        }
                        else
                        {

                            // A fully transparent form without a control box serves only as the
                            // owner of the message box; showing it and setting TopMost makes the
                            // box appear over other windows, and the form is disposed once the box
                            // is closed.
                            System.Windows.Forms.Form frm = new System.Windows.Forms.Form();
                            frm.Opacity = 0; //透明度
                            frm.ControlBox = false;        //タイトルバーを消去
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.Show();
                            frm.TopMost = true;                 //最前列に表示
                            MessageBox.Show(frm, "起動方法が正しくありません。(認証エラー)", "error caption", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            frm.Dispose();
                            frm = null;

                            Application.Exit();
                        }
                    }
                    
                }
                catch (Exception exc)
                {
                    System.Windows.Forms.Form frm = new System.Windows.Forms.Form();
                    frm.Opacity = 0; //透明度
                    frm.ControlBox = false;        //タイトルバーを消去
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Show();
                    frm.TopMost = true;                 //最前列に表示
                    // The exception text is appended to the message, so a failure while starting
                    // lands here with its details shown to the user.
                    MessageBox.Show(frm, "起動方法が正しくありません。\n" + exc, "error caption", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    frm.Dispose();
                    frm = null;
                    
                    Application.Exit();
                }

            }
            else
            {
                int flgFs = 0;

                if (flgFs == 1)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Almenix_main());
                }
                else
                {
                    // Without arguments the user is told to start the program through the login
                    // executable instead.
                    System.Windows.Forms.Form frm = new System.Windows.Forms.Form();
                    frm.Opacity = 0; //透明度
                    frm.ControlBox = false;        //タイトルバーを消去
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Show();
                    frm.TopMost = true;                 //最前列に表示
                    MessageBox.Show(frm, "起動方法が正しくありません。\n「Almenix_login.exe」を起動してください。", "error caption", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    frm.Dispose();
                    frm = null;

                    Application.Exit();
                }
            }
            
        }
    }
}
