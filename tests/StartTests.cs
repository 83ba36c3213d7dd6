/*
 * Starts Almenix_main against a fresh data folder and checks what it loads, while
 * TestHelper.AnswerMessages closes any message box; each test requires that none appeared. The
 * first test points the FILE entry of tomotas.ini at a second group file and checks the grid and
 * label2. The second opens a file from another folder through the window's open handler. It then
 * builds a new window and expects that file's first row there.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalleVik;

namespace tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowLoadsTheGroupFileNamedInTheIni()
        {
            string dir = TestHelper.NewDataDir();
            TestHelper.WriteSjis("tomotas.ini", "FILE=groups2.txt", "TABSELECT=Outlook");
            TestHelper.WriteSjis("groups2.txt",
                "グループコード,グループ名,略称,開催方法,開催内容,予定設定,予定日,開始時刻,終了時刻,場所,URL,主催者,電話番号,メール,メモ",
                "G01,テニスの会,テニス,対面,練習会,設定あり,2026/12/20,09:30,11:15,市民コート,,山田,03-1111-2222,tennis@localhost,ラケット持参",
                "G02,読書会,読書,オンライン,感想会,設定なし,,,,,,,,,");

            var messages = TestHelper.AnswerMessages(() =>
            {
                using (var main = new Almenix_main())
                {
                    var grid = TestHelper.Get<DataGridView>(main, "dataGridView1");
                    // The header line of groups2.txt supplies the column headers rather than a
                    // row, so two data lines give two rows.
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("読書会", grid.Rows[1].Cells[1].Value);
                    Assert.Equal("グループ名", grid.Columns[1].HeaderText);
                    // label2 is expected to read "2", matching the two data rows.
                    Assert.Equal("2", TestHelper.Get<Label>(main, "label2").Text);
                }
            });
            // Every box the timer closed would be listed here, so an empty list means loading
            // showed no message.
            Assert.Empty(messages);
        }

        [Fact]
        public void AFileOpenedFromAnotherFolderIsLoadedAgainAtTheNextStart()
        {
            string other = System.IO.Path.Combine(TestHelper.NewDataDir(), "other");
            System.IO.Directory.CreateDirectory(other);
            string fp = System.IO.Path.Combine(other, "groups3.txt");
            TestHelper.WriteSjis(fp, "グループコード,グループ名,略称,開催方法,開催内容,予定設定,予定日,開始時刻,終了時刻,場所,URL,主催者,電話番号,メール,メモ",
                "G03,囲碁の会,囲碁,対面,対局,,,,,,,,,,");
            var messages = TestHelper.AnswerMessages(() =>
            {
                using (var main = new Almenix_main())
                {
                    // Mono's file dialog is a form of its own: a timer types the path and presses its open button.
                    var dialog = TestHelper.Get<OpenFileDialog>(main, "openFileDialog1");
                    const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
                    // open_Click does not return while the dialog is open, so this timer, ticking
                    // on the same message loop, fills in and confirms the dialog.
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        // Ticks that come before the dialog's form is shown do nothing, so the
                        // path is typed only into a visible dialog.
                        if (!((Form)typeof(FileDialog).GetField("form", Private).GetValue(dialog)).Visible) return;
                        // Stopped first so a later tick cannot type the path and press open a
                        // second time.
                        timer.Stop();
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = fp;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(dialog, new object[] { null, System.EventArgs.Empty });
                    };
                    timer.Start();
                    TestHelper.Click(main, "open_Click");
                    timer.Dispose();
                }
                // A second window stands for the next start: it must find the chosen file without
                // any dialog.
                using (var main = new Almenix_main())
                {
                    Assert.Equal("囲碁の会", TestHelper.Get<DataGridView>(main, "dataGridView1").Rows[0].Cells[1].Value);
                }
            });
            // No message box may appear during either start.
            Assert.Empty(messages);
        }
    }
}
