/*
 * Opens Almenix_Member on a group's member file under files, edits its grid and saves with
 * button1_Click. The saved file is then checked directly and by opening the form again. The second
 * test checks that sub_make_list reads names and addresses back from a file the form wrote.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZalleVik;

namespace tests
{
    public class MemberTests
    {
        [Fact]
        public void SaveWritesTheEditedListAndItLoadsAgain()
        {
            TestHelper.NewDataDir();
            // Each member line has 11 comma fields, and index 10 is the address shown under
            // メールアドレス.
            string fp = Path.Combine("files", "G01.txt");
            TestHelper.WriteSjis(fp,
                "山田太郎,やまだたろう,男,1970/01/02,100-0001,東京都千代田区1,03-1111-2222,090-1111-2222,,会長,yamada@localhost",
                "佐藤花子,さとうはなこ,女,1980/03/04,100-0002,東京都千代田区2,,,,,sato@localhost");

            using (var form = new Almenix_Member("G01", "テニスの会", 0))
            {
                Assert.Equal("テニスの会", form.Text);
                var grid = TestHelper.Get<DataGridView>(form, "dataGridView1");
                Assert.Equal("メールアドレス", grid.Columns[10].HeaderText);
                Assert.Equal("sato@localhost", grid.Rows[1].Cells[10].Value);

                grid.Rows[0].Cells[5].Value = "東京都港区3";
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // The expected file shows what these clicks do: 佐藤花子 is gone, and the only new
                // line is the one given an address and the name still in the editor.
                TestHelper.Click(form, "button4_Click");
                TestHelper.Click(form, "button3_Click");
                TestHelper.Click(form, "button3_Click");
                grid.Rows[2].Cells[10].Value = "suzuki@localhost";
                grid.EditingControl.Text = "鈴木一郎";   // still being typed when 保存 is clicked
                TestHelper.Click(form, "button1_Click");
            }

            // Fields never filled are written empty, so the 鈴木一郎 line has nine empty fields
            // between the name and the address.
            Assert.Equal(new[] {
                "山田太郎,やまだたろう,男,1970/01/02,100-0001,東京都港区3,03-1111-2222,090-1111-2222,,会長,yamada@localhost",
                "鈴木一郎,,,,,,,,,,suzuki@localhost" }, TestHelper.ReadSjis(fp));

            using (var form = new Almenix_Member("G01", "テニスの会", 0))
            {
                var grid = TestHelper.Get<DataGridView>(form, "dataGridView1");
                Assert.Equal("東京都港区3", grid.Rows[0].Cells[5].Value);
                Assert.Equal("suzuki@localhost", grid.Rows[1].Cells[10].Value);
                // Two rows after reloading means no blank row was written to the file.
                Assert.Equal(2, grid.Rows.Count);
            }
        }

        [Fact]
        public void MailListReadsNamesAndAddressesFromTheSavedFile()
        {
            string dir = TestHelper.NewDataDir();
            using (var form = new Almenix_Member("G02", "読書会", 1))
            {
                var grid = TestHelper.Get<DataGridView>(form, "dataGridView1");
                // The new data directory holds no G02.txt, so the grid opens with no rows.
                Assert.Equal(0, grid.Rows.Count);
                grid.Rows.Add("田中", "", "", "", "", "", "", "", "", "", "tanaka@localhost");
                grid.Rows.Add("高橋");
                TestHelper.Click(form, "button1_Click");
            }

            string[,] list = new string[100, 2];
            // It returns the two saved members in file order, with 高橋 listed with an empty address
            // rather than skipped.
            int n = new sub_lib().sub_make_list(Path.Combine(dir, "files", "G02.txt"), 0, ref list, 0, 10);
            Assert.Equal(2, n);
            Assert.Equal(new[] { "田中", "tanaka@localhost", "高橋", "" }, new[] { list[0, 0], list[0, 1], list[1, 0], list[1, 1] });
        }
    }
}
