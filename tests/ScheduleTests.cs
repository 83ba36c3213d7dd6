/*
 * Tests the Almenix_Schedule form, which takes a group's name, method, content, date flag, date,
 * times, place and memo and fills its Outlook and Google tabs from them. The Google test registers
 * the event on the CalDAV server through CalendarService, then lists the calendar for the event's
 * day and for the next day. The other tests check the fill button, the tab choice kept in
 * tomotas.ini, and the message given when Outlook cannot be reached.
 */
using System;
using System.Windows.Forms;
using Xunit;
using ZalleVik;

namespace tests
{
    /// <summary>予定表への連携 (Almenix_Schedule). The Google test needs Radicale on 127.0.0.1:5232 (see DESIGN.md).</summary>
    public class ScheduleTests
    {
        static Almenix_Schedule NewForm(string ymdflg)
        {
            // The semicolon in the content and the comma in the place are characters the calendar
            // text escapes, so the Google round trip checks that they come back unchanged.
            return new Almenix_Schedule("テニスの会", "対面", "練習会; 雨天中止", ymdflg, "2026/12/20", "09:30", "11:15", "市民コート, A面", "ラケット持参");
        }

        [Fact]
        public void GoogleTabRegistersTheGroupsEventAndListsItOnItsDayOnly()
        {
            TestHelper.NewDataDir();
            // As 設定 leaves them; a new account id each run gives a calendar of its own.
            Almenix_main.UG_Google_ID = "taro" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Almenix_main.UG_Google_PW = "tomo-pass";
            Almenix_main.UG_Google_URL1 = "http://127.0.0.1:5232/";
            Almenix_main.UG_Google_URL2 = "@gmail.com/calendar/";
            using (var form = NewForm("設定あり"))
            {
                var list = TestHelper.Get<TextBox>(form, "textBox1001");
                var day = TestHelper.Get<DateTimePicker>(form, "dateTimePicker1001");
                string listed = null;
                var messages = TestHelper.AnswerMessages(() =>
                {
                    // Across these steps exactly one message comes up, the registration notice.
                    TestHelper.Click(form, "button1103_Click");
                    TestHelper.Click(form, "button1104_Click");
                    TestHelper.Click(form, "button1105_Click");
                    TestHelper.Click(form, "button1101_Click");
                    // At 18:00 on the event's day the listing still shows the 09:30 event, so it
                    // covers the whole day rather than starting at the picker's time; on the next
                    // day it shows only the heading and the rule.
                    day.Value = new DateTime(2026, 12, 20, 18, 0, 0);
                    TestHelper.Click(form, "button1001_Click");
                    listed = list.Text;
                    day.Value = new DateTime(2026, 12, 21);
                    TestHelper.Click(form, "button1001_Click");
                });

                Assert.Equal(new[] { "予定表登録を行いました。" }, messages);
                string rule = "--------------------------\r\n";
                // Start and end use DateTime's default string, so the expected text follows the
                // current culture just as the form's output does.
                Assert.Equal("予定表\r\n" + rule
                    + "日時：\r\n" + new DateTime(2026, 12, 20, 9, 30, 0) + " - " + new DateTime(2026, 12, 20, 11, 15, 0) + "\r\n"
                    + "場所：市民コート, A面\r\n件名：【テニスの会】\r\n"
                    + "【内容】練習会; 雨天中止\r\n【日時】2026/12/20 (日) 09:30 ～ 11:15\r\n\r\n" + rule, listed);
                Assert.Equal("予定表\r\n" + rule, list.Text);
            }
        }

        [Fact]
        public void FillButtonsSetTheDateAndTimesOnlyForAGroupWithADate()
        {
            TestHelper.NewDataDir();
            using (var form = NewForm("設定あり"))
            {
                TestHelper.Click(form, "button804_Click");
                // With 設定あり the date and times come from the group, and the third box's 105
                // matches the minutes from 09:30 to 11:15.
                Assert.Equal("【内容】練習会; 雨天中止\r\n【日時】2026/12/20 (日) 09:30 ～ 11:15\r\n", TestHelper.Get<TextBox>(form, "textBox802").Text);
                Assert.Equal(new DateTime(2026, 12, 20), TestHelper.Get<DateTimePicker>(form, "dateTimePicker801").Value.Date);
                Assert.Equal("09/30/105", TestHelper.Get<ComboBox>(form, "comboBox801").Text + "/" + TestHelper.Get<ComboBox>(form, "comboBox802").Text
                    + "/" + TestHelper.Get<ComboBox>(form, "comboBox803").Text);
            }
            using (var form = NewForm("設定なし"))
            {
                TestHelper.Click(form, "button804_Click");
                // With 設定なし the 開催方法 line takes the place of 日時, and the boxes keep 09, 00 and 15.
                Assert.Equal("【内容】練習会; 雨天中止\r\n【開催方法】対面\r\n", TestHelper.Get<TextBox>(form, "textBox802").Text);
                Assert.Equal("09/00/15", TestHelper.Get<ComboBox>(form, "comboBox801").Text + "/" + TestHelper.Get<ComboBox>(form, "comboBox802").Text
                    + "/" + TestHelper.Get<ComboBox>(form, "comboBox803").Text);
            }
        }

        [Fact]
        public void TickedTabIsWrittenToTheIniAndOpensNextTime()
        {
            TestHelper.NewDataDir();
            Almenix_main.UG_TAB_SELECT = "Outlook";
            using (var form = NewForm("設定あり"))
            {
                // UG_TAB_SELECT Outlook opens tab 0. Ticking the Google tab's box clears the
                // Outlook one, and by the time the form is disposed tomotas.ini holds
                // TABSELECT=Google, so the next form opens on tab 1.
                Assert.Equal(0, TestHelper.Get<TabControl>(form, "tabControl1").SelectedIndex);
                TestHelper.Get<CheckBox>(form, "checkBox1101").Checked = true;
                Assert.False(TestHelper.Get<CheckBox>(form, "checkBox801").Checked);
            }
            Assert.Equal(new[] { "FILE=group.txt", "TABSELECT=Google" }, TestHelper.ReadSjis("tomotas.ini"));
            using (var form = NewForm("設定あり"))
            {
                Assert.Equal(1, TestHelper.Get<TabControl>(form, "tabControl1").SelectedIndex);
            }
        }

        [Fact]
        public void ToDoWithoutOutlookEndsInTheOutlookMessage()
        {
            TestHelper.NewDataDir();
            using (var form = NewForm("設定あり"))
            {
                var messages = TestHelper.AnswerMessages(() => TestHelper.Click(form, "button801_Click"));
                Assert.Equal(new[] { "Microsoft Outlook側の設定をご確認下さい。" }, messages);
            }
        }
    }
}
