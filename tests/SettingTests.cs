/*
 * Checks the settings form and the sub_lib line-update helpers against files in a fresh data
 * folder from TestHelper.NewDataDir, which each test calls first so it starts from the shipped
 * copies. The first test fills the form's text boxes and calls its click handler. It then checks
 * userdata.txt, the reloaded settings and the static fields of Almenix_main. The other tests write
 * small Shift_JIS files and compare every line after each call.
 */
using System.Windows.Forms;
using Xunit;
using ZalleVik;

namespace tests
{
    public class SettingTests
    {
        [Fact]
        public void SaveWritesUserdataAndAccountAndSetsTheStatics()
        {
            TestHelper.NewDataDir();
            var settings = ZalleVik.Properties.Settings.Default;
            // Keeps the two account settings before the form changes them, so the finally block
            // can restore them; Settings.Save persists them beyond this test.
            string oldId = settings.Google_acount, oldPw = settings.Google_password;
            try
            {
                using (var form = new Almenix_Setting())
                {
                    TestHelper.Get<TextBox>(form, "textBox1").Text = "山田太郎";
                    TestHelper.Get<TextBox>(form, "textBox2").Text = "taro";
                    TestHelper.Get<TextBox>(form, "textBox3").Text = "pass1";
                    TestHelper.Get<TextBox>(form, "textBox4").Text = "http://localhost:5232/";
                    TestHelper.Get<TextBox>(form, "textBox5").Text = "@example.com/calendar/";
                    // Calls the handler through reflection with the form as sender, as a button
                    // press would, while the form is still open.
                    TestHelper.Click(form, "button1_Click");
                }
                Assert.Equal(new[] { "USER_NAME=山田太郎", "GOOGLE_URL1=http://localhost:5232/", "GOOGLE_URL2=@example.com/calendar/" },
                    TestHelper.ReadSjis("userdata.txt"));
                // Reload rereads the stored settings, so these asserts check what was saved rather
                // than values still held in memory.
                settings.Reload();
                Assert.Equal("taro", settings.Google_acount);
                Assert.Equal("pass1", settings.Google_password);
                Assert.Equal("山田太郎", Almenix_main.UG_User_Name);
                Assert.Equal("taro", Almenix_main.UG_Google_ID);
                Assert.Equal("pass1", Almenix_main.UG_Google_PW);
                Assert.Equal("http://localhost:5232/", Almenix_main.UG_Google_URL1);
                Assert.Equal("@example.com/calendar/", Almenix_main.UG_Google_URL2);
            }
            finally
            {
                settings.Google_acount = oldId;
                settings.Google_password = oldPw;
                settings.Save();
            }
        }

        [Fact]
        public void Fup2ReplacesTheFirstLineAndAppendsAMissingKeyOnce()
        {
            TestHelper.NewDataDir();
            TestHelper.WriteSjis("u.txt", "USER_NAME=", "GOOGLE_URL1=a");
            var lib = new sub_lib();
            lib.sub_fup2("u.txt", "花子", "USER_NAME");
            // The first call fills the empty USER_NAME line in place; the two GOOGLE_URL2 calls
            // show a missing key is appended only once, with the second value replacing the first.
            lib.sub_fup2("u.txt", "b", "GOOGLE_URL2");
            lib.sub_fup2("u.txt", "c", "GOOGLE_URL2");
            Assert.Equal(new[] { "USER_NAME=花子", "GOOGLE_URL1=a", "GOOGLE_URL2=c" }, TestHelper.ReadSjis("u.txt"));
        }

        [Fact]
        public void Fup3AndFup4WriteTheNewLineAndKeepEveryOtherLine()
        {
            TestHelper.NewDataDir();
            var lib = new sub_lib();
            TestHelper.WriteSjis("c.txt", "G01,テニス", "G02,読書", "G03,囲碁");
            // Expects 0 and only the G02 line replaced, with the lines before and after it
            // unchanged and in order.
            Assert.Equal(0, lib.sub_fup3("c.txt", "G02,読書会"));
            Assert.Equal(new[] { "G01,テニス", "G02,読書会", "G03,囲碁" }, TestHelper.ReadSjis("c.txt"));
            // An empty line before the end is kept, with the lines after it.
            TestHelper.WriteSjis("d.txt", "G01,2026/12/20,練習", "", "G01,2026/12/27,試合");
            // With the arguments 1 and 0, the expected file has its first line replaced while both
            // later lines stay.
            Assert.Equal(0, lib.sub_fup4("d.txt", "G01,2026/12/20,中止", 1, 0));
            Assert.Equal(new[] { "G01,2026/12/20,中止", "", "G01,2026/12/27,試合" }, TestHelper.ReadSjis("d.txt"));
        }
    }
}
