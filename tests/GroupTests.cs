/*
 * Drives the group editor forms, ZalleVikSet to add or change and ZalleVikdata_Del to delete,
 * while an Almenix_main window is open. The tests then read group.txt back with
 * TestHelper.ReadSjis to check that the header stays first and that only the intended data line
 * was appended, replaced or removed. Each test calls NewDataDir first and may seed group.txt. Run
 * fails a test if any message box came up.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalleVik;

namespace tests
{
    /// <summary>
    /// Add, change and delete a group through the forms' own buttons, as the main window opens them.
    /// </summary>
    public class GroupTests
    {
        const string Head = "グループコード,グループ名,略称,開催方法,開催内容,予定設定,予定日,開始時刻,終了時刻,場所,URL,主催者,電話番号,メール,メモ";
        const string G01 = "G01,テニスの会,テニス,対面,練習会,設定あり,2026/12/20,09:30,11:15,市民コート,,山田,03-1111-2222,tennis@localhost,ラケット持参";
        const string G02 = "G02,読書会,読書,オンライン,感想会,,,,,,,,,,";

        /// <summary>
        /// Opens the main window, runs the action while it exists and disposes it; AnswerMessages
        /// returns the messages shown meanwhile, and an empty result means no message box came up.
        /// </summary>
        static void Run(System.Action<Almenix_main> action)
        {
            Assert.Empty(TestHelper.AnswerMessages(() =>
            {
                using (var main = new Almenix_main())
                {
                    action(main);
                }
            }));
        }

        /// <summary>
        /// Puts the comma fields of a line into the form's textBox array in order, then clicks
        /// button1_Click. fields[i] would fail if the line had fewer fields than there are boxes;
        /// every line here has 15, as Head does.
        /// </summary>
        static void Save(ZalleVikSet set, string line)
        {
            TextBox[] boxes = TestHelper.Get<TextBox[]>(set, "textBox");
            string[] fields = line.Split(',');
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Text = fields[i];
            }
            TestHelper.Click(set, "button1_Click");
        }

        [Fact]
        public void AddAppendsTheGroupLine()
        {
            TestHelper.NewDataDir();
            Run(main =>
            {
                // First argument 1 with Almenix_main.headsu empty values and row 0 opens an empty
                // form, whose second label is グループ名, the second heading of Head.
                var set = new ZalleVikSet(1, new string[Almenix_main.headsu], 0);
                Assert.Equal("グループ名", TestHelper.Get<Label[]>(set, "label")[1].Text);
                Save(set, G01);
            });
            Assert.Equal(new[] { Head, G01 }, TestHelper.ReadSjis("group.txt"));
        }

        [Fact]
        public void ChangeReplacesTheSelectedRowsLine()
        {
            TestHelper.NewDataDir();
            TestHelper.WriteSjis("group.txt", Head, G01, G02);
            // g02b differs from G02 only in the 場所 field (公民館), so the final assert shows the edit
            // landed on G02 alone.
            const string g02b = "G02,読書会,読書,オンライン,感想会,,,,,公民館,,,,,";
            Run(main =>
            {
                // The row index is the line's place only while a header click cannot sort the grid.
                Assert.All(TestHelper.Get<DataGridView>(main, "dataGridView1").Columns.Cast<DataGridViewColumn>(),
                    c => Assert.Equal(DataGridViewColumnSortMode.NotSortable, c.SortMode));
                Save(new ZalleVikSet(2, G02.Split(','), 1), g02b);
            });
            Assert.Equal(new[] { Head, G01, g02b }, TestHelper.ReadSjis("group.txt"));
        }

        [Fact]
        public void DeleteRemovesTheShownLine()
        {
            TestHelper.NewDataDir();
            TestHelper.WriteSjis("group.txt", Head, G01, G02);
            Run(main =>
            {
                // Row 1 is G02, the second line after the header, and the form shows that whole
                // line in textBox1 before button1_Click deletes it.
                var del = new ZalleVikdata_Del(1);
                Assert.Equal(G02, TestHelper.Get<TextBox>(del, "textBox1").Text);
                TestHelper.Click(del, "button1_Click");
            });
            Assert.Equal(new[] { Head, G01 }, TestHelper.ReadSjis("group.txt"));
        }

        [Fact]
        public void RowZeroIsTheLineAfterTheHeader()
        {
            TestHelper.NewDataDir();
            TestHelper.WriteSjis("group.txt", Head, G01, G02);
            string g01b = G01.Replace("市民コート", "体育館");
            // Row 0 maps to G01, the first line after Head. The change swaps its 市民コート for 体育館,
            // and deleting row 0 afterwards removes g01b and leaves G02 as the only data line.
            Run(main => Save(new ZalleVikSet(2, G01.Split(','), 0), g01b));
            Assert.Equal(new[] { Head, g01b, G02 }, TestHelper.ReadSjis("group.txt"));
            Run(main => TestHelper.Click(new ZalleVikdata_Del(0), "button1_Click"));
            Assert.Equal(new[] { Head, G02 }, TestHelper.ReadSjis("group.txt"));
        }
    }
}
