/*
 * Builds an Almenix_Bord notice form from fixed group data, checks the text its textBox1 shows for
 * both date settings, and checks that button1_Click puts that same text on the clipboard.
 */
using System.Windows.Forms;
using Xunit;
using ZalleVik;

namespace tests
{
    public class BordTests
    {
        static Almenix_Bord Board(string flg)
        {
            return new Almenix_Bord("G01", "テニスの会", "対面", "練習会", flg, "2026/12/20", "09:30", "11:15",
                                    "市民コート", "山田", "tennis@localhost", "ラケット持参");
        }

        [Fact]
        public void BoardShowsDateOrMethodAndCopiesItsText()
        {
            using (var set = Board("設定あり"))
            using (var none = Board("設定なし"))
            {
                string text = TestHelper.Get<TextBox>(set, "textBox1").Text;
                // The form adds the weekday to the date: 2026/12/20 is a Sunday, so it shows (日).
                Assert.Equal("【グループ名】テニスの会\r\n【内容】練習会\r\n【日時】2026/12/20 (日) 09:30 ～ 11:15\r\n"
                           + "【場所】市民コート\r\n【主催】山田\r\n【連絡先】tennis@localhost\r\n【メモ】ラケット持参\r\n", text);
                string other = TestHelper.Get<TextBox>(none, "textBox1").Text;
                // With 設定なし the 【開催方法】 line comes just before 【場所】 and no 【日時】 line is written.
                Assert.Contains("\r\n【開催方法】対面\r\n【場所】", other);
                Assert.DoesNotContain("【日時】", other);

                TestHelper.Click(set, "button1_Click");
                Assert.Equal(text, Clipboard.GetText());
            }
        }
    }
}
