/*
 * Exercises ともメール end to end. BrabeVia_main reads members from files/G01.txt and its static
 * parameters, sends one mail through the local SMTP server and writes a log, and Almenix_main
 * starts the mailer as a separate program. The send tests find the new mail by comparing the
 * maildir's new folder before and after, then check its headers, decoded text and the log. The
 * settings test checks what sub_info_get and sub_option_get load. The launch test swaps a script
 * in for the mailer's program and reads back the arguments it received.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BrabeVia;
using Xunit;
using ZalleVik;

namespace tests
{
    /// <summary>
    /// ともメール. The send tests need aiosmtpd on 127.0.0.1:2525 (the shipped eLt_info.xml) with its maildir
    /// named by the environment variable TOMO_MAILDIR; the test command starts it.
    /// </summary>
    public class MailTests
    {
        /// <summary>
        /// When the folder does not exist yet, the result is an empty array, so a first run
        /// compares against nothing.
        /// </summary>
        static string[] NewMails()
        {
            string dir = Path.Combine(Environment.GetEnvironmentVariable("TOMO_MAILDIR"), "new");
            return Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
        }

        // Mono's SmtpClient writes the (all Japanese) subject as one utf-8 Q encoded word and the body in base64.
        static string Decode(string mail)
        {
            // Splits at the first blank line into header and body. Since every subject byte is
            // written as =XX, splitting the encoded word on '=' leaves only two-digit hex pairs to
            // turn back into UTF-8 bytes. The body part is taken as one base64 block.
            string[] part = mail.Split(new[] { "\n\n" }, 2, StringSplitOptions.None);
            string q = Regex.Match(part[0], @"Subject: =\?utf-8\?Q\?(.*)\?=").Groups[1].Value;
            byte[] subject = q.Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries).Select(h => Convert.ToByte(h, 16)).ToArray();
            return Encoding.UTF8.GetString(subject) + "\n" + Encoding.UTF8.GetString(Convert.FromBase64String(part[1]));
        }

        static void OpenMailer()
        {
            TestHelper.NewDataDir();
            // Each line has the address in its eleventh field; 鈴木一郎 has none, and the send test
            // expects only the other two to be checked.
            TestHelper.WriteSjis(Path.Combine("files", "G01.txt"),
                "山田太郎,やまだたろう,男,1970/01/01,100-0001,東京都,03-1111-2222,,,,taro@localhost",
                "鈴木一郎,すずきいちろう,男,1971/01/01,100-0001,東京都,03-1111-3333,,,,",
                "佐藤花子,さとうはなこ,女,1972/01/01,100-0001,東京都,03-1111-4444,,,,hanako@localhost");
            // These are the same values, in the same order, as the last five arguments the launch
            // test expects Almenix_main to pass.
            BrabeVia_main.UG_PRM_MAIL_SENDER = "tennis@localhost";
            BrabeVia_main.UG_PRM_MAIL_GCODE = "G01";
            BrabeVia_main.UG_PRM_MAIL_GNAME = "山田";
            BrabeVia_main.UG_PRM_MAIL_TITLE = "【テニスの会からのお知らせ】";
            BrabeVia_main.UG_PRM_MAIL_WORDSFP = ".\\Almenix_letter.tom";
        }

        [Fact]
        public void SendMailsTheNoticeToTheCheckedMembersAndLogsIt()
        {
            Assert.NotNull(Environment.GetEnvironmentVariable("TOMO_MAILDIR"));
            OpenMailer();
            // Cc and Bcc come from this option file, and the signature's bare newlines come back
            // as CRLF in the sent body.
            File.WriteAllText("eLt_option.xml", "<eLt_option><option><id>110</id><Signature>\n--\nとも＋</Signature>"
                + "<Cc>cc@localhost</Cc><Bcc>bcc@localhost</Bcc><ReplyTo></ReplyTo></option></eLt_option>");
            string[] before = NewMails();

            var messages = TestHelper.AnswerMessages(() =>
            {
                using (var mailer = new BrabeVia_main())
                {
                    Assert.Equal(new object[] { "山田太郎 <taro@localhost>", "佐藤花子 <hanako@localhost>" },
                        TestHelper.Get<CheckedListBox>(mailer, "checkedListBox1").CheckedItems.Cast<object>().ToArray());
                    TestHelper.Click(mailer, "button1_Click");
                }
            });

            Assert.Equal(new[] { "送信しました。" }, messages);
            string[] sent = NewMails().Except(before).ToArray();
            Assert.Single(sent);
            string mail = File.ReadAllText(sent[0]);
            // X-RcptTo holds every envelope recipient, Bcc included, while the To and Cc headers
            // checked next leave bcc@localhost out.
            Assert.Contains("X-RcptTo: taro@localhost, hanako@localhost, cc@localhost, bcc@localhost", mail);
            Assert.Contains("\nTo: taro@localhost, hanako@localhost\nCc: cc@localhost\n", mail);
            // The expected body is Almenix_letter.tom read with TestHelper.Sjis, followed by the
            // signature.
            Assert.Equal("【テニスの会からのお知らせ】\n" + File.ReadAllText("Almenix_letter.tom", TestHelper.Sjis) + "\r\n--\r\nとも＋", Decode(mail));
            // The first log line ends with the sender and the subject; each later line
            // right-aligns the header name and gives one address.
            string[] log = TestHelper.ReadSjis(BrabeVia_main.LOG_FILE);
            Assert.EndsWith(" (tennis@localhost) --- 【テニスの会からのお知らせ】", log[0]);
            Assert.Equal(new[] { "                 To: taro@localhost", "                 To: hanako@localhost",
                "                 Cc: cc@localhost", "                Bcc: bcc@localhost" }, log.Skip(1).ToArray());
        }

        [Fact]
        public void SendWithEveryoneUncheckedSaysAnAddressIsEmptyAndSendsNothing()
        {
            OpenMailer();
            string[] before = NewMails();

            var messages = TestHelper.AnswerMessages(() =>
            {
                using (var mailer = new BrabeVia_main())
                {
                    var list = TestHelper.Get<CheckedListBox>(mailer, "checkedListBox1");
                    // The test expects the first two entries to be the checked ones, so unchecking
                    // them leaves no recipient.
                    list.SetItemChecked(0, false);
                    list.SetItemChecked(1, false);
                    TestHelper.Click(mailer, "button1_Click");
                }
            });

            Assert.Equal(new[] { "宛先、送信元アドレス、本文のいずれかが空です。" }, messages);
            // When the check fails, nothing reaches the maildir and no log file is made.
            Assert.Equal(before, NewMails());
            Assert.False(File.Exists(BrabeVia_main.LOG_FILE));
        }

        [Fact]
        public void ShippedMailSettingsAreReadBySubInfoGetAndSubOptionGet()
        {
            TestHelper.NewDataDir();
            var lib = new Almenix_Lib();

            // Both return 0 here. The fields they fill come from the settings files in the data
            // directory: the port is a string, the signature already uses CRLF, and Cc and Bcc are
            // empty.
            Assert.Equal(0, lib.sub_info_get());
            Assert.Equal(0, lib.sub_option_get());

            Assert.Equal("127.0.0.1", BrabeVia_main.UG_SMTPServer);
            Assert.Equal("2525", BrabeVia_main.UG_SMTPPort);
            Assert.Equal("tomo@localhost", BrabeVia_main.UG_MailAddress);
            Assert.Equal("\r\n--\r\nとも＋", BrabeVia_main.UG_Signature);
            Assert.Equal("", BrabeVia_main.UG_CC + BrabeVia_main.UG_BCC);
        }

        [Fact]
        public void MailButtonStartsTheMailerWithTheArgumentsBrabeViaAccepts()
        {
            // A shell script records the arguments as Mono splits them and stands in for BrabeVia.exe.
            string dir = TestHelper.NewDataDir();
            TestHelper.WriteSjis("group.txt",
                "グループコード,グループ名,略称,開催方法,開催内容,予定設定,予定日,開始時刻,終了時刻,場所,URL,主催者,電話番号,メール,メモ",
                "G01,テニスの会,テニス,対面,練習会,設定なし,,,,,,山田,,tennis@localhost,");
            // The script writes its arguments one per line to args.tmp and renames it to args.txt
            // only afterwards, so the poll below never reads a half-written file.
            File.WriteAllText("args.sh", "#!/bin/sh\nprintf '%s\\n' \"$@\" > args.tmp && mv args.tmp args.txt\n");
            Process.Start("chmod", "+x args.sh").WaitForExit();
            // MAIL_EXEFILE is static, so the finally block puts it back even if the click throws,
            // and other tests keep the real program.
            string exe = Almenix_main.MAIL_EXEFILE;
            Almenix_main.MAIL_EXEFILE = Path.Combine(dir, "args.sh");
            try
            {
                var messages = TestHelper.AnswerMessages(() =>
                {
                    using (var main = new Almenix_main())
                    {
                        // Selecting a cell in row 0 picks the G01 line, whose mail address, code
                        // and organizer become arguments.
                        TestHelper.Get<DataGridView>(main, "dataGridView1").Rows[0].Cells[0].Selected = true;
                        TestHelper.Click(main, "button05_Click");
                    }
                });
                Assert.Empty(messages);
            }
            finally
            {
                Almenix_main.MAIL_EXEFILE = exe;
            }

            // The started program may still be running after the click returns, so this polls up
            // to 100 times at 100 ms, about ten seconds in all.
            for (int i = 0; i < 100 && !File.Exists("args.txt"); i++)
            {
                Thread.Sleep(100);
            }
            // The title wraps the group name テニスの会 in 【…からのお知らせ】, and the letter path keeps its
            // backslash as passed.
            Assert.Equal(new[] { "YOUR_LAUNCH_AUTH_TOKEN", "tennis@localhost", "G01", "山田", "【テニスの会からのお知らせ】", ".\\Almenix_letter.tom" },
                File.ReadAllLines("args.txt", Encoding.UTF8));
        }
    }
}
