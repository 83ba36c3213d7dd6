/*
 * Starts the BrabeVia main form only when no other process with this name is running and the first
 * argument is the expected token, followed by five values (sender, group code, group name, title,
 * words file path). These values are copied into static fields of BrabeVia_main before the form's
 * message loop starts. Other launches show an error box and return without opening the main
 * window. Two local flags, both set to 0, switch on argument logging or a no-argument launch with
 * fixed sample values.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BrabeVia
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The count includes this process, so a value above one means another process with the
            // same name is already running; e.g. a second launch sees 2 and stops here.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show("すでに「ともメール」が起動されています。");
                Application.Exit();
                return;
            }

            if (args.Length != 0)
            {
                try
                {
                    string check_arg_connect = "YOUR_LAUNCH_AUTH_TOKEN";

                    //認証文字列の検査
                    foreach (string check_att in args)
                    {
                        // Both branches of this loop end in break, so only args[0] is ever
                        // compared; e.g. {token, a, b, c, d, e} launches, while {a, token, ...}
                        // shows the authentication error even though the token is present.
                        if (check_arg_connect.Equals(check_att) == true)
                        {
                            //認証通過
                            BrabeVia_main.UG_PRM_MAIL_SENDER = args[1];
                            // Values are read by fixed positions 1 to 5 after the token; with
                            // fewer than six arguments one of these reads throws
                            // IndexOutOfRangeException, which the catch below reports.
                            BrabeVia_main.UG_PRM_MAIL_GCODE = args[2];
                            BrabeVia_main.UG_PRM_MAIL_GNAME = args[3];
                            BrabeVia_main.UG_PRM_MAIL_TITLE = args[4];
                            BrabeVia_main.UG_PRM_MAIL_WORDSFP = args[5];

                            Almenix_Lib for_dbg = new Almenix_Lib();
                            string inFname = ".\\brabevia_dbg.txt";

                            //デバッグモードの切り分け(0:Normal, 1:Debug)
                            int UI_DBG_MODE = 0;

                            //デバッグ状態の定義

                            if (UI_DBG_MODE == 1)
                            {
                                // 	デバッグ用の記録
                                for_dbg.sub_debug_log(inFname, "BrabeVia arg0", args[0]);
                                for_dbg.sub_debug_log(inFname, "BrabeVia arg1", args[1]);
                                for_dbg.sub_debug_log(inFname, "BrabeVia arg2", args[2]); //group_code
                                for_dbg.sub_debug_log(inFname, "BrabeVia arg3", args[3]); //group_name
                                for_dbg.sub_debug_log(inFname, "BrabeVia arg4", args[4]); //Title
                                for_dbg.sub_debug_log(inFname, "BrabeVia arg5", args[5]); //wordsfp
                            }

                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);
                            // Application.Run blocks until the main form closes; the break after
                            // it then ends the loop.
                            Application.Run(new BrabeVia_main());

                            break;
                        }

                        // Reached when args[0] is not the token. The invisible form without a
                        // control box is used as the message box's owner, so the dialog opens
                        // centered and in front; it is disposed as soon as the box is closed.
                        Form u_Debug = new Form();
                        u_Debug.Opacity = 0;
                        u_Debug.ControlBox = false;
                        u_Debug.StartPosition = FormStartPosition.CenterScreen;
                        u_Debug.Show();
                        u_Debug.TopMost = true;

                        MessageBox.Show(u_Debug, "起動方法が正しくありません。(認証エラー)", "error caption", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        u_Debug.Dispose();
                        u_Debug = null;

                        break;
                    }
                }
                catch (Exception ex)
                {
                    Form u_Debug = new Form();
                    u_Debug.Opacity = 0;
                    u_Debug.ControlBox = false;
                    u_Debug.StartPosition = FormStartPosition.CenterScreen;
                    u_Debug.Show();
                    u_Debug.TopMost = true;

                    // The exception text is appended to the message, so a short argument list
                    // shows the index error here.
                    MessageBox.Show(u_Debug, "起動方法が正しくありません。\n" + ex, "error caption", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    u_Debug.Dispose();
                    u_Debug = null;

                    Application.Exit();
                }
            }
            else
            {
                // 	デバッグ用　引数が無い場合にもデバッグ起動出来る
                int UI_DBG_LAUNCH_MODE = 0;

                // With this flag at 1, the form runs without arguments using fixed sample values;
                // at 0, the launch is rejected.
                if (UI_DBG_LAUNCH_MODE == 1)
                {
                    BrabeVia_main.UG_PRM_MAIL_SENDER = "debug.sender@mailer.example";
                    BrabeVia_main.UG_PRM_MAIL_GCODE = "G001";
                    BrabeVia_main.UG_PRM_MAIL_GNAME = "デバッグ起動の会gname";
                    BrabeVia_main.UG_PRM_MAIL_TITLE = "デバッグ起動の会title";
                    BrabeVia_main.UG_PRM_MAIL_WORDSFP = ".\\Almenix_letter.tom";

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new BrabeVia_main());
                }
                else
                {
                    Form u_Debug = new Form();
                    u_Debug.Opacity = 0;
                    u_Debug.ControlBox = false;
                    u_Debug.StartPosition = FormStartPosition.CenterScreen;
                    u_Debug.Show();
                    u_Debug.TopMost = true;

                    MessageBox.Show(u_Debug, "起動方法が正しくありません。\n「Almenix_login.exe」を起動してください。", "error caption", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    u_Debug.Dispose();
                    u_Debug = null;

                    Application.Exit();
                }
            }
        }

    }
}
