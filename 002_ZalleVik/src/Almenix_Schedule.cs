/*
 * Takes one meeting's details through the constructor and lets the user send them to Outlook, as a
 * task or an appointment, or to Google Calendar, and list entries from either calendar for a
 * chosen date. The two tab pages mirror each other. Side buttons copy the stored constructor
 * values into the subject, body and place boxes and set the date, hour, minute and duration
 * controls, and the send buttons then read those controls back. Every send builds the start from
 * the date picker plus the hour and minute combos with zero seconds, and adds the duration combo's
 * minutes to get the end. The paired check boxes keep exactly one tab marked as preferred, and
 * each change writes the choice to Almenix_main.UG_TAB_SELECT and the INI file, so the next
 * construction opens that tab.
 */
namespace ZalleVik
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Google.GData.Calendar;
    using Google.GData.Client;
    using Google.GData.Extensions;

    using Microsoft.Office.Interop.Outlook;

    using Application = Microsoft.Office.Interop.Outlook.Application;

    /// <summary>
    /// Form whose G_ fields are written only by the constructor, so the refill buttons always
    /// restore the values it was opened with, whatever the user has typed since.
    /// </summary>
    public class Almenix_Schedule : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DateTimePicker dateTimePicker901;
        private System.Windows.Forms.Button button901;
        private System.Windows.Forms.TextBox textBox901;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button803;
        private System.Windows.Forms.CheckBox checkBox801;
        private System.Windows.Forms.Label label807;
        private System.Windows.Forms.Label label808;
        private System.Windows.Forms.ComboBox comboBox803;
        private System.Windows.Forms.TextBox textBox803;
        private System.Windows.Forms.Button button802;
        private System.Windows.Forms.TextBox textBox802;
        private System.Windows.Forms.TextBox textBox801;
        private System.Windows.Forms.Label label804;
        private System.Windows.Forms.DateTimePicker dateTimePicker801;
        private System.Windows.Forms.ComboBox comboBox802;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox801;
        private System.Windows.Forms.Label label803;
        private System.Windows.Forms.Label label801;
        private System.Windows.Forms.Button button801;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel1001;
        private System.Windows.Forms.DateTimePicker dateTimePicker1001;
        private System.Windows.Forms.Button button1001;
        private System.Windows.Forms.TextBox textBox1001;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button button1103;
        private System.Windows.Forms.CheckBox checkBox1101;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox1103;
        private System.Windows.Forms.TextBox textBox1103;
        private System.Windows.Forms.Button button1101;
        private System.Windows.Forms.TextBox textBox1102;
        private System.Windows.Forms.TextBox textBox1101;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dateTimePicker1101;
        private System.Windows.Forms.ComboBox comboBox1102;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBox1101;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button805;
        private System.Windows.Forms.Button button804;
        private System.Windows.Forms.Button button1105;
        private System.Windows.Forms.Button button1104;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Public copy of the group name that the subject buttons wrap in corner brackets, so a
        /// caller who changes it after construction changes what they insert.
        /// </summary>
        public string GroupNM;

        /// <summary>
        /// G_ymdflg picks between the date branch and the method branch of the body refill; G_ymd
        /// must parse as a date, and G_hmfrom and G_hmto as "hh:mm", whenever that branch runs.
        /// </summary>
        private string G_groupname;
        private string G_howto;
        private string G_naiyou;
        private string G_ymdflg;
        private string G_ymd;
        private string G_hmfrom;
        private string G_hmto;
        private string G_basyo;
        private string G_memo;

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tab pages with the same layout: a left panel holding a date picker, a list
        /// button and a multiline box, and a right panel holding date, hour (00–23), minute
        /// (00/15/30/45) and duration (00–180) combos with text boxes and buttons. The combo
        /// defaults are 09, 00 and 15, so an untouched form schedules 09:00 to 09:15. The Google
        /// controls take 1001/11xx numbers where the Outlook ones take 901/80x.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Almenix_Schedule));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dateTimePicker901 = new System.Windows.Forms.DateTimePicker();
            this.button901 = new System.Windows.Forms.Button();
            this.textBox901 = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button805 = new System.Windows.Forms.Button();
            this.button804 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button803 = new System.Windows.Forms.Button();
            this.checkBox801 = new System.Windows.Forms.CheckBox();
            this.label807 = new System.Windows.Forms.Label();
            this.label808 = new System.Windows.Forms.Label();
            this.comboBox803 = new System.Windows.Forms.ComboBox();
            this.textBox803 = new System.Windows.Forms.TextBox();
            this.button802 = new System.Windows.Forms.Button();
            this.textBox802 = new System.Windows.Forms.TextBox();
            this.textBox801 = new System.Windows.Forms.TextBox();
            this.label804 = new System.Windows.Forms.Label();
            this.dateTimePicker801 = new System.Windows.Forms.DateTimePicker();
            this.comboBox802 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox801 = new System.Windows.Forms.ComboBox();
            this.label803 = new System.Windows.Forms.Label();
            this.label801 = new System.Windows.Forms.Label();
            this.button801 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel1001 = new System.Windows.Forms.Panel();
            this.dateTimePicker1001 = new System.Windows.Forms.DateTimePicker();
            this.button1001 = new System.Windows.Forms.Button();
            this.textBox1001 = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button1105 = new System.Windows.Forms.Button();
            this.button1104 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button1103 = new System.Windows.Forms.Button();
            this.checkBox1101 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox1103 = new System.Windows.Forms.ComboBox();
            this.textBox1103 = new System.Windows.Forms.TextBox();
            this.button1101 = new System.Windows.Forms.Button();
            this.textBox1102 = new System.Windows.Forms.TextBox();
            this.textBox1101 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dateTimePicker1101 = new System.Windows.Forms.DateTimePicker();
            this.comboBox1102 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox1101 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1001.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(1, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(761, 321);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(753, 293);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Outlook";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel4.Controls.Add(this.dateTimePicker901);
            this.panel4.Controls.Add(this.button901);
            this.panel4.Controls.Add(this.textBox901);
            this.panel4.Location = new System.Drawing.Point(3, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(305, 283);
            this.panel4.TabIndex = 8;
            // 
            // dateTimePicker901
            // 
            this.dateTimePicker901.Location = new System.Drawing.Point(9, 7);
            this.dateTimePicker901.Name = "dateTimePicker901";
            this.dateTimePicker901.Size = new System.Drawing.Size(126, 23);
            this.dateTimePicker901.TabIndex = 18;
            // 
            // button901
            // 
            this.button901.Location = new System.Drawing.Point(157, 4);
            this.button901.Name = "button901";
            this.button901.Size = new System.Drawing.Size(110, 25);
            this.button901.TabIndex = 30;
            this.button901.Text = "予定表";
            this.button901.UseVisualStyleBackColor = true;
            this.button901.Click += new System.EventHandler(this.button901_Click);
            // 
            // textBox901
            // 
            this.textBox901.Location = new System.Drawing.Point(3, 32);
            this.textBox901.Multiline = true;
            this.textBox901.Name = "textBox901";
            this.textBox901.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox901.Size = new System.Drawing.Size(299, 248);
            this.textBox901.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.button805);
            this.panel3.Controls.Add(this.button804);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button803);
            this.panel3.Controls.Add(this.checkBox801);
            this.panel3.Controls.Add(this.label807);
            this.panel3.Controls.Add(this.label808);
            this.panel3.Controls.Add(this.comboBox803);
            this.panel3.Controls.Add(this.textBox803);
            this.panel3.Controls.Add(this.button802);
            this.panel3.Controls.Add(this.textBox802);
            this.panel3.Controls.Add(this.textBox801);
            this.panel3.Controls.Add(this.label804);
            this.panel3.Controls.Add(this.dateTimePicker801);
            this.panel3.Controls.Add(this.comboBox802);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.comboBox801);
            this.panel3.Controls.Add(this.label803);
            this.panel3.Controls.Add(this.label801);
            this.panel3.Controls.Add(this.button801);
            this.panel3.Location = new System.Drawing.Point(305, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(445, 283);
            this.panel3.TabIndex = 7;
            // 
            // button805
            // 
            this.button805.Location = new System.Drawing.Point(9, 131);
            this.button805.Name = "button805";
            this.button805.Size = new System.Drawing.Size(67, 23);
            this.button805.TabIndex = 92;
            this.button805.Text = "場\u3000\u3000\u3000所";
            this.button805.UseVisualStyleBackColor = true;
            this.button805.Click += new System.EventHandler(this.button805_Click);
            // 
            // button804
            // 
            this.button804.Location = new System.Drawing.Point(9, 69);
            this.button804.Name = "button804";
            this.button804.Size = new System.Drawing.Size(67, 23);
            this.button804.TabIndex = 91;
            this.button804.Text = "内\u3000\u3000\u3000容";
            this.button804.UseVisualStyleBackColor = true;
            this.button804.Click += new System.EventHandler(this.button804_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new System.Drawing.Point(341, 212);
            this.button2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 45);
            this.button2.TabIndex = 90;
            this.button2.Text = "閉じる";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button803
            // 
            this.button803.Location = new System.Drawing.Point(9, 40);
            this.button803.Name = "button803";
            this.button803.Size = new System.Drawing.Size(67, 23);
            this.button803.TabIndex = 25;
            this.button803.Text = "件\u3000\u3000\u3000名";
            this.button803.UseVisualStyleBackColor = true;
            this.button803.Click += new System.EventHandler(this.button803_Click);
            // 
            // checkBox801
            // 
            this.checkBox801.AutoSize = true;
            this.checkBox801.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBox801.Location = new System.Drawing.Point(310, 264);
            this.checkBox801.Name = "checkBox801";
            this.checkBox801.Size = new System.Drawing.Size(135, 16);
            this.checkBox801.TabIndex = 23;
            this.checkBox801.Text = "このタブを優先表示する";
            this.checkBox801.UseVisualStyleBackColor = true;
            this.checkBox801.CheckedChanged += new System.EventHandler(this.checkBox801_CheckedChanged);
            // 
            // label807
            // 
            this.label807.AutoSize = true;
            this.label807.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label807.Location = new System.Drawing.Point(354, 21);
            this.label807.Name = "label807";
            this.label807.Size = new System.Drawing.Size(29, 12);
            this.label807.TabIndex = 19;
            this.label807.Text = "時間";
            // 
            // label808
            // 
            this.label808.AutoSize = true;
            this.label808.Location = new System.Drawing.Point(424, 21);
            this.label808.Name = "label808";
            this.label808.Size = new System.Drawing.Size(19, 15);
            this.label808.TabIndex = 18;
            this.label808.Text = "分";
            // 
            // comboBox803
            // 
            this.comboBox803.FormattingEnabled = true;
            this.comboBox803.Items.AddRange(new object[] {
            "00",
            "15",
            "30",
            "45",
            "60",
            "90",
            "120",
            "180"});
            this.comboBox803.Location = new System.Drawing.Point(384, 18);
            this.comboBox803.Name = "comboBox803";
            this.comboBox803.Size = new System.Drawing.Size(42, 23);
            this.comboBox803.TabIndex = 16;
            this.comboBox803.Text = "15";
            // 
            // textBox803
            // 
            this.textBox803.Location = new System.Drawing.Point(82, 132);
            this.textBox803.Name = "textBox803";
            this.textBox803.Size = new System.Drawing.Size(257, 23);
            this.textBox803.TabIndex = 4;
            // 
            // button802
            // 
            this.button802.Location = new System.Drawing.Point(366, 41);
            this.button802.Name = "button802";
            this.button802.Size = new System.Drawing.Size(75, 50);
            this.button802.TabIndex = 20;
            this.button802.Text = "To予定表";
            this.button802.UseVisualStyleBackColor = true;
            this.button802.Click += new System.EventHandler(this.button802_Click);
            // 
            // textBox802
            // 
            this.textBox802.Location = new System.Drawing.Point(82, 68);
            this.textBox802.Multiline = true;
            this.textBox802.Name = "textBox802";
            this.textBox802.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox802.Size = new System.Drawing.Size(275, 58);
            this.textBox802.TabIndex = 2;
            // 
            // textBox801
            // 
            this.textBox801.Location = new System.Drawing.Point(82, 43);
            this.textBox801.Name = "textBox801";
            this.textBox801.Size = new System.Drawing.Size(257, 23);
            this.textBox801.TabIndex = 0;
            // 
            // label804
            // 
            this.label804.AutoSize = true;
            this.label804.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label804.Location = new System.Drawing.Point(11, 46);
            this.label804.Name = "label804";
            this.label804.Size = new System.Drawing.Size(53, 12);
            this.label804.TabIndex = 10;
            this.label804.Text = "件\u3000\u3000名";
            // 
            // dateTimePicker801
            // 
            this.dateTimePicker801.Location = new System.Drawing.Point(82, 18);
            this.dateTimePicker801.Name = "dateTimePicker801";
            this.dateTimePicker801.Size = new System.Drawing.Size(126, 23);
            this.dateTimePicker801.TabIndex = 10;
            // 
            // comboBox802
            // 
            this.comboBox802.FormattingEnabled = true;
            this.comboBox802.Items.AddRange(new object[] {
            "00",
            "15",
            "30",
            "45"});
            this.comboBox802.Location = new System.Drawing.Point(282, 18);
            this.comboBox802.Name = "comboBox802";
            this.comboBox802.Size = new System.Drawing.Size(37, 23);
            this.comboBox802.TabIndex = 14;
            this.comboBox802.Text = "00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(322, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 15);
            this.label8.TabIndex = 7;
            this.label8.Text = "分";
            // 
            // comboBox801
            // 
            this.comboBox801.FormattingEnabled = true;
            this.comboBox801.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboBox801.Location = new System.Drawing.Point(225, 18);
            this.comboBox801.Name = "comboBox801";
            this.comboBox801.Size = new System.Drawing.Size(37, 23);
            this.comboBox801.TabIndex = 12;
            this.comboBox801.Text = "09";
            // 
            // label803
            // 
            this.label803.AutoSize = true;
            this.label803.Location = new System.Drawing.Point(265, 21);
            this.label803.Name = "label803";
            this.label803.Size = new System.Drawing.Size(19, 15);
            this.label803.TabIndex = 5;
            this.label803.Text = "時";
            // 
            // label801
            // 
            this.label801.AutoSize = true;
            this.label801.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label801.Location = new System.Drawing.Point(16, 21);
            this.label801.Name = "label801";
            this.label801.Size = new System.Drawing.Size(53, 12);
            this.label801.TabIndex = 1;
            this.label801.Text = "予定日時";
            // 
            // button801
            // 
            this.button801.Location = new System.Drawing.Point(366, 99);
            this.button801.Name = "button801";
            this.button801.Size = new System.Drawing.Size(75, 50);
            this.button801.TabIndex = 22;
            this.button801.Text = "ToDo";
            this.button801.UseVisualStyleBackColor = true;
            this.button801.Click += new System.EventHandler(this.button801_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel1001);
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(753, 293);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Google";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel1001
            // 
            this.panel1001.BackColor = System.Drawing.Color.Honeydew;
            this.panel1001.Controls.Add(this.dateTimePicker1001);
            this.panel1001.Controls.Add(this.button1001);
            this.panel1001.Controls.Add(this.textBox1001);
            this.panel1001.Location = new System.Drawing.Point(3, 4);
            this.panel1001.Name = "panel1001";
            this.panel1001.Size = new System.Drawing.Size(305, 283);
            this.panel1001.TabIndex = 10;
            // 
            // dateTimePicker1001
            // 
            this.dateTimePicker1001.Location = new System.Drawing.Point(9, 7);
            this.dateTimePicker1001.Name = "dateTimePicker1001";
            this.dateTimePicker1001.Size = new System.Drawing.Size(126, 23);
            this.dateTimePicker1001.TabIndex = 12;
            // 
            // button1001
            // 
            this.button1001.Location = new System.Drawing.Point(157, 4);
            this.button1001.Name = "button1001";
            this.button1001.Size = new System.Drawing.Size(110, 25);
            this.button1001.TabIndex = 40;
            this.button1001.Text = "予定表";
            this.button1001.UseVisualStyleBackColor = true;
            this.button1001.Click += new System.EventHandler(this.button1001_Click);
            // 
            // textBox1001
            // 
            this.textBox1001.Location = new System.Drawing.Point(3, 32);
            this.textBox1001.Multiline = true;
            this.textBox1001.Name = "textBox1001";
            this.textBox1001.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1001.Size = new System.Drawing.Size(299, 248);
            this.textBox1001.TabIndex = 14;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Honeydew;
            this.panel6.Controls.Add(this.pictureBox1);
            this.panel6.Controls.Add(this.button1105);
            this.panel6.Controls.Add(this.button1104);
            this.panel6.Controls.Add(this.button1);
            this.panel6.Controls.Add(this.button1103);
            this.panel6.Controls.Add(this.checkBox1101);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.label12);
            this.panel6.Controls.Add(this.comboBox1103);
            this.panel6.Controls.Add(this.textBox1103);
            this.panel6.Controls.Add(this.button1101);
            this.panel6.Controls.Add(this.textBox1102);
            this.panel6.Controls.Add(this.textBox1101);
            this.panel6.Controls.Add(this.label15);
            this.panel6.Controls.Add(this.dateTimePicker1101);
            this.panel6.Controls.Add(this.comboBox1102);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.comboBox1101);
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.label18);
            this.panel6.Location = new System.Drawing.Point(305, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(445, 283);
            this.panel6.TabIndex = 9;
            // 
            // button1105
            // 
            this.button1105.Location = new System.Drawing.Point(9, 131);
            this.button1105.Name = "button1105";
            this.button1105.Size = new System.Drawing.Size(67, 23);
            this.button1105.TabIndex = 94;
            this.button1105.Text = "場\u3000\u3000\u3000所";
            this.button1105.UseVisualStyleBackColor = true;
            this.button1105.Click += new System.EventHandler(this.button1105_Click);
            // 
            // button1104
            // 
            this.button1104.Location = new System.Drawing.Point(9, 69);
            this.button1104.Name = "button1104";
            this.button1104.Size = new System.Drawing.Size(67, 23);
            this.button1104.TabIndex = 93;
            this.button1104.Text = "内\u3000\u3000\u3000容";
            this.button1104.UseVisualStyleBackColor = true;
            this.button1104.Click += new System.EventHandler(this.button1104_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(341, 212);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 45);
            this.button1.TabIndex = 91;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button1103
            // 
            this.button1103.Location = new System.Drawing.Point(9, 40);
            this.button1103.Name = "button1103";
            this.button1103.Size = new System.Drawing.Size(67, 23);
            this.button1103.TabIndex = 2;
            this.button1103.Text = "件\u3000\u3000\u3000名";
            this.button1103.UseVisualStyleBackColor = true;
            this.button1103.Click += new System.EventHandler(this.button1103_Click);
            // 
            // checkBox1101
            // 
            this.checkBox1101.AutoSize = true;
            this.checkBox1101.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBox1101.Location = new System.Drawing.Point(310, 264);
            this.checkBox1101.Name = "checkBox1101";
            this.checkBox1101.Size = new System.Drawing.Size(135, 16);
            this.checkBox1101.TabIndex = 23;
            this.checkBox1101.Text = "このタブを優先表示する";
            this.checkBox1101.UseVisualStyleBackColor = true;
            this.checkBox1101.CheckedChanged += new System.EventHandler(this.checkBox1101_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(354, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "時間";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(424, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 15);
            this.label12.TabIndex = 18;
            this.label12.Text = "分";
            // 
            // comboBox1103
            // 
            this.comboBox1103.FormattingEnabled = true;
            this.comboBox1103.Items.AddRange(new object[] {
            "00",
            "15",
            "30",
            "45",
            "60",
            "90",
            "120",
            "180"});
            this.comboBox1103.Location = new System.Drawing.Point(384, 18);
            this.comboBox1103.Name = "comboBox1103";
            this.comboBox1103.Size = new System.Drawing.Size(42, 23);
            this.comboBox1103.TabIndex = 16;
            this.comboBox1103.Text = "15";
            // 
            // textBox1103
            // 
            this.textBox1103.Location = new System.Drawing.Point(82, 132);
            this.textBox1103.Name = "textBox1103";
            this.textBox1103.Size = new System.Drawing.Size(257, 23);
            this.textBox1103.TabIndex = 6;
            // 
            // button1101
            // 
            this.button1101.Location = new System.Drawing.Point(366, 41);
            this.button1101.Name = "button1101";
            this.button1101.Size = new System.Drawing.Size(75, 50);
            this.button1101.TabIndex = 22;
            this.button1101.Text = "To予定表";
            this.button1101.UseVisualStyleBackColor = true;
            this.button1101.Click += new System.EventHandler(this.button1101_Click);
            // 
            // textBox1102
            // 
            this.textBox1102.Location = new System.Drawing.Point(82, 68);
            this.textBox1102.Multiline = true;
            this.textBox1102.Name = "textBox1102";
            this.textBox1102.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1102.Size = new System.Drawing.Size(275, 58);
            this.textBox1102.TabIndex = 4;
            // 
            // textBox1101
            // 
            this.textBox1101.Location = new System.Drawing.Point(82, 43);
            this.textBox1101.Name = "textBox1101";
            this.textBox1101.Size = new System.Drawing.Size(257, 23);
            this.textBox1101.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(11, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 10;
            this.label15.Text = "件\u3000\u3000名";
            // 
            // dateTimePicker1101
            // 
            this.dateTimePicker1101.Location = new System.Drawing.Point(82, 18);
            this.dateTimePicker1101.Name = "dateTimePicker1101";
            this.dateTimePicker1101.Size = new System.Drawing.Size(126, 23);
            this.dateTimePicker1101.TabIndex = 10;
            // 
            // comboBox1102
            // 
            this.comboBox1102.FormattingEnabled = true;
            this.comboBox1102.Items.AddRange(new object[] {
            "00",
            "15",
            "30",
            "45"});
            this.comboBox1102.Location = new System.Drawing.Point(282, 18);
            this.comboBox1102.Name = "comboBox1102";
            this.comboBox1102.Size = new System.Drawing.Size(37, 23);
            this.comboBox1102.TabIndex = 14;
            this.comboBox1102.Text = "00";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(322, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 15);
            this.label16.TabIndex = 7;
            this.label16.Text = "分";
            // 
            // comboBox1101
            // 
            this.comboBox1101.FormattingEnabled = true;
            this.comboBox1101.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboBox1101.Location = new System.Drawing.Point(225, 18);
            this.comboBox1101.Name = "comboBox1101";
            this.comboBox1101.Size = new System.Drawing.Size(37, 23);
            this.comboBox1101.TabIndex = 12;
            this.comboBox1101.Text = "09";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(265, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 15);
            this.label17.TabIndex = 5;
            this.label17.Text = "時";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.Location = new System.Drawing.Point(16, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = "予定日時";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ZalleVik.Properties.Resources.tomotaro36ta;
            this.pictureBox1.Location = new System.Drawing.Point(371, 178);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 36);
            this.pictureBox1.TabIndex = 95;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::ZalleVik.Properties.Resources.tomotaro36;
            this.pictureBox2.Location = new System.Drawing.Point(371, 178);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 36);
            this.pictureBox2.TabIndex = 93;
            this.pictureBox2.TabStop = false;
            // 
            // Almenix_Schedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.ClientSize = new System.Drawing.Size(764, 333);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Almenix_Schedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "予定表への連携";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel1001.ResumeLayout(false);
            this.panel1001.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        // 子画面表示
        public Almenix_Schedule(string groupname, string howto, string naiyou, string ymdflg, string ymd, string hmfrom, string hmto, string basyo, string memo)
        {
            // Controls must exist before the check boxes are set below, because setting them
            // raises their CheckedChanged handlers.
            InitializeComponent();
            GroupNM = groupname;
            G_groupname = groupname;
            G_howto = howto;
            G_naiyou = naiyou;
            G_ymdflg = ymdflg;
            G_ymd = ymd;
            G_hmfrom = hmfrom;
            G_hmto = hmto;
            G_basyo = basyo;
            G_memo = memo;

            // When UG_TAB_SELECT is "Outlook", checking checkBox801 runs its handler, which writes
            // "Outlook" again. With any other value, checkBox801 stays unchecked and the next
            // line's check runs checkBox1101's handler, which stores "Google". An empty or unknown
            // setting therefore becomes "Google" as soon as the form opens.
            checkBox801.Checked = Almenix_main.UG_TAB_SELECT == "Outlook";
            checkBox1101.Checked = Almenix_main.UG_TAB_SELECT != "Outlook";

            // Index 0 is the Outlook page and 1 the Google page, matching whichever box ended up
            // checked.
            this.tabControl1.SelectedIndex = this.checkBox801.Checked ? 0 : 1;
        }

        // ToDoへの連携
        private void button801_Click(object sender, EventArgs e)
        {
            try
            {
                // The subject goes to the task unchanged; the body gets the registration time
                // appended below.
                string Subject = this.textBox801.Text;
                string Body = this.textBox802.Text;

                // Only year, month and day come from the picker. Convert.ToInt32 throws on
                // non-numeric combo text, which lands in the catch below.
                int YY = Convert.ToInt32(this.dateTimePicker801.Value.ToString("yyyy"));
                int MM = Convert.ToInt32(this.dateTimePicker801.Value.ToString("MM"));
                int DD = Convert.ToInt32(this.dateTimePicker801.Value.ToString("dd"));

                int hh = Convert.ToInt32(this.comboBox801.Text);
                int mi = Convert.ToInt32(this.comboBox802.Text);
                int ss = 00;  // ※ 秒の設定はない(00)

                // Writing the combined value back makes the picker hold the chosen time, e.g. a
                // picked day with combos 14 and 30 becomes that day at 14:30:00.
                this.dateTimePicker801.Value = new DateTime(YY, MM, DD, hh, mi, ss);
                DateTime Start = this.dateTimePicker801.Value;

                // An empty duration combo means 30 minutes; otherwise its text is minutes, so a
                // 14:30 start with "90" ends at 16:00.
                int cbbox = comboBox803.Text == "" ? 30 : Convert.ToInt32(comboBox803.Text);

                DateTime End = this.dateTimePicker801.Value.AddMinutes(cbbox);

                ZalleVik.Outlook200X ol2 = new ZalleVik.Outlook200X();
                // Outlook200X.AddTaskItem creates the task, and any exception it throws is
                // reported by the catch below as an Outlook settings problem.
                ol2.AddTaskItem(Subject, Body + " (ToDo登録:" + DateTime.Now.ToString() + ")", Start, End);
                MessageBox.Show("ToDo登録を行いました。", "メッセージ");
                return;
            }
            catch
            {
                MessageBox.Show("Microsoft Outlook側の設定をご確認下さい。", "エラーメッセージ");
            }
        }

        // 予定表への連携
        private void button802_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates the COM object registered under this class id and casts it to the
                // Outlook Application interface; any failure here goes to the catch, which shows
                // the exception message.
                Microsoft.Office.Interop.Outlook.Application appOutlook =
                    (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(
                        Type.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                Microsoft.Office.Interop.Outlook.AppointmentItem AlmenixApp =
                    (Microsoft.Office.Interop.Outlook.AppointmentItem)appOutlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olAppointmentItem);

                // Start and end are built exactly as in button801_Click from the same controls, so
                // both send buttons on the Outlook page share one date, time and duration.
                int YY = Convert.ToInt32(this.dateTimePicker801.Value.ToString("yyyy"));
                int MM = Convert.ToInt32(this.dateTimePicker801.Value.ToString("MM"));
                int DD = Convert.ToInt32(this.dateTimePicker801.Value.ToString("dd"));

                int hh = Convert.ToInt32(this.comboBox801.Text);
                int mi = Convert.ToInt32(this.comboBox802.Text);
                int ss = 00;

                this.dateTimePicker801.Value = new DateTime(YY, MM, DD, hh, mi, ss);
                AlmenixApp.Start = this.dateTimePicker801.Value;

                int cbbox = comboBox803.Text == "" ? 30 : Convert.ToInt32(comboBox803.Text);

                AlmenixApp.End = this.dateTimePicker801.Value.AddMinutes(cbbox);
                AlmenixApp.Location = this.textBox803.Text;
                AlmenixApp.Body = this.textBox802.Text;
                AlmenixApp.AllDayEvent = false;
                AlmenixApp.Subject = this.textBox801.Text;
                // The user name is added here and twice more below, typed once as required and
                // once as optional; ResolveAll then matches every recipient name before the save.
                AlmenixApp.Recipients.Add(Almenix_main.UG_User_Name);

                Microsoft.Office.Interop.Outlook.Recipients recips = AlmenixApp.Recipients;
                Microsoft.Office.Interop.Outlook.Recipient recip = null;
                recip = recips.Add(Almenix_main.UG_User_Name);
                recip.Type = (int)Microsoft.Office.Interop.Outlook.OlMeetingRecipientType.olRequired;
                recip = recips.Add(Almenix_main.UG_User_Name);
                recip.Type = (int)Microsoft.Office.Interop.Outlook.OlMeetingRecipientType.olOptional;

                recips.ResolveAll();
                // The appointment is stored before Display(true) opens it modally, so the success
                // message appears only after that window closes. The cast to _AppointmentItem is
                // needed because AppointmentItem exposes both a Display method and a Display
                // event.
                AlmenixApp.Save();
                ((Microsoft.Office.Interop.Outlook._AppointmentItem)AlmenixApp).Display(true);

                MessageBox.Show("予定表登録を行いました。", "メッセージ");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("The following error occurred: " + ex.Message);
            }
        }

        // Outlook予定表の利用
        private void button901_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the box first so each press shows only the latest listing, headed by the
                // default calendar folder's name.
                this.textBox901.Text = "";

                Microsoft.Office.Interop.Outlook.Application appOutlook =
                (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                Microsoft.Office.Interop.Outlook.NameSpace ns = appOutlook.GetNamespace("MAPI");
                Microsoft.Office.Interop.Outlook.MAPIFolder folder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);

                this.textBox901.Text += folder.Name + "\r\n";
                this.textBox901.Text += "------" + "\r\n";

                Microsoft.Office.Interop.Outlook.Items olItems = folder.Items;
                // GetFirst and GetNext walk the folder's Items in stored order; the loop ends when
                // GetNext returns null after the last item.
                Microsoft.Office.Interop.Outlook.AppointmentItem oAppointM = olItems.GetFirst();

                int nendo = Convert.ToInt32(this.dateTimePicker901.Value.ToString("yyyy"));
                int tuki  = Convert.ToInt32(this.dateTimePicker901.Value.ToString("MM"));
                int hi    = Convert.ToInt32(this.dateTimePicker901.Value.ToString("dd"));
                // Moves the picker to midnight of the chosen day, which is the lower bound for the
                // filter below.
                this.dateTimePicker901.Value = new DateTime(nendo, tuki, hi, 00, 00, 00);

                while (oAppointM != null)
                {
                    // Only the start is tested and there is no upper bound, so every item starting
                    // at or after that midnight is listed, later days included. Times print in
                    // 12-hour form with the culture's AM/PM marker, so a 14:05 start shows hour
                    // 02.
                    if (this.dateTimePicker901.Value <= oAppointM.Start)
                    {
                        this.textBox901.Text += "件名：" + oAppointM.Subject + "\r\n";
                        this.textBox901.Text += "開始：" + (oAppointM.Start.ToString("yyyy/MM/dd tt hh:mm"))  + "\r\n";
                        this.textBox901.Text += "終了：" + (oAppointM.End.ToString("yyyy/MM/dd tt hh:mm"))  + "\r\n";
                        this.textBox901.Text += "---" + "\r\n";
                    }
                    oAppointM = olItems.GetNext();
                }

            }
            catch
            {
                MessageBox.Show("Microsoft Outlook側の利用環境を確認して下さい。", "エラーメッセージ");
            }
        }

        // Googleカレンダーへの読込
        private void button1001_Click(object sender, EventArgs e)
        {
            try
            {
                // The account is the configured ID plus "@gmail.com" with the stored password.
                // Exceptions from this setup, from the date parsing or from building the feed Uri
                // show the outer catch's message.
                CalendarService calendarService = new CalendarService("カルミア");
                calendarService.setUserCredentials(Almenix_main.UG_Google_ID + "@gmail.com"
                                                , Almenix_main.UG_Google_PW);

                int nendo = Convert.ToInt32(this.dateTimePicker1001.Value.ToString("yyyy"));
                int tuki  = Convert.ToInt32(this.dateTimePicker1001.Value.ToString("MM"));
                int hi    = Convert.ToInt32(this.dateTimePicker1001.Value.ToString("dd"));

                EventQuery query = new EventQuery();
                // Feed address is UG_Google_URL1, then the ID, then UG_Google_URL2;
                // button1101_Click composes the same address for inserting.
                query.Uri = new Uri(Almenix_main.UG_Google_URL1 + Almenix_main.UG_Google_ID + Almenix_main.UG_Google_URL2);

                // Asks for one day, from the picked day's midnight up to the next midnight, with
                // events sorted by ascending start.
                query.StartTime = new DateTime(nendo, tuki, hi, 0, 0, 0);
                query.EndTime = new DateTime(nendo, tuki, hi, 0, 0, 0).AddDays(1);
                query.SortOrder = CalendarSortOrder.ascending;

                this.textBox1001.Text = "予定表" + "\r\n";
                this.textBox1001.Text += "--------------------------" + "\r\n";

              try
              {
                // The query and the formatting loop share the inner catch, so a rejected login, a
                // network error or an entry with no time or place (First throws on an empty list)
                // all show the inner message. Text already appended stays in the box.
                EventFeed ecFeed = calendarService.Query(query);
                IEnumerable<Google.GData.Calendar.EventEntry> items = ecFeed.Entries.Cast<EventEntry>();

                foreach (EventEntry eventEntry in items)
                {
                    // Only the first When and the first Where of each entry are printed, followed
                    // by its title and description.
                    this.textBox1001.Text += "日時：\r\n" + eventEntry.Times.First().StartTime
                                          + " - " + eventEntry.Times.First().EndTime + "\r\n";

                    this.textBox1001.Text += "場所：" + eventEntry.Locations.First().ValueString + "\r\n";
                    this.textBox1001.Text += "件名：" + eventEntry.Title.Text + "\r\n";
                    this.textBox1001.Text += eventEntry.Content.Content + "\r\n";
                    this.textBox1001.Text += "--------------------------" + "\r\n";
                }
              }
                catch
                {
                MessageBox.Show("Googleカレンダーの設定情報に誤りがあるようです。" + "\n" + "ユーザー情報の設定を確認して下さい。", "エラーメッセージ"); 
                }
           }
           catch
            {
                MessageBox.Show("Googleカレンダーの設定が不十分です。" + "\n" + "ユーザー情報の設定を確認して下さい。", "エラーメッセージ"); 
            }
        }

        // Googleカレンダーへの転送
        private void button1101_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a new event from the Google page's subject, body and place boxes; the
                // place becomes a single Where.
                CalendarService calendarService2 = new CalendarService("カルミア予定登録");
                calendarService2.setUserCredentials(Almenix_main.UG_Google_ID + "@gmail.com"
                                                , Almenix_main.UG_Google_PW);

                EventEntry entry = new EventEntry();

                entry.Title.Text = this.textBox1101.Text;
                entry.Content.Content = this.textBox1102.Text;

                Where eventLocation1 = new Where();
                eventLocation1.ValueString = this.textBox1103.Text;
                entry.Locations.Add(eventLocation1);

                int YY = Convert.ToInt32(this.dateTimePicker1101.Value.ToString("yyyy"));
                int MM = Convert.ToInt32(this.dateTimePicker1101.Value.ToString("MM"));
                int DD = Convert.ToInt32(this.dateTimePicker1101.Value.ToString("dd"));

                int hh = Convert.ToInt32(this.comboBox1101.Text);
                int mi = Convert.ToInt32(this.comboBox1102.Text);
                int ss = 00;

                // Same rule as the Outlook page: picked day plus hour and minute combos at zero
                // seconds, with the end at start plus the duration minutes, or 30 minutes when the
                // combo is empty.
                this.dateTimePicker1101.Value = new DateTime(YY, MM, DD, hh, mi, ss);

                int cbbox = this.comboBox1103.Text == "" ? 30 : Convert.ToInt32(this.comboBox1103.Text);

                DateTime startTime1 = this.dateTimePicker1101.Value;
                DateTime endTime1 = this.dateTimePicker1101.Value.AddMinutes(cbbox);
                When eventTime1 = new When(startTime1, endTime1);
                entry.Times.Add(eventTime1);

              try
              {
                  // Posts to the same feed address the read button queries. Sending errors show
                  // their message through the inner catch; parsing or setup errors above reach the
                  // outer one.
                  Uri requestFeedUri = new Uri(Almenix_main.UG_Google_URL1 + Almenix_main.UG_Google_ID + Almenix_main.UG_Google_URL2);
                  calendarService2.Insert(requestFeedUri, entry);

                  MessageBox.Show("予定表登録を行いました。", "メッセージ");
              }
              catch (System.Exception ex)
              {
                  MessageBox.Show("(Google Carendar)The following error occurred: " + ex.Message);
              }
           }
           catch
           {
                MessageBox.Show("Googleカレンダー側の設定をご確認下さい。", "エラーメッセージ");
           }
        }

        // チェックボックス 
        private void checkBox801_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the other box raises its handler, which sets this box to the value it
            // already has, so no further event fires. Checking checkBox801 therefore writes
            // "Outlook" twice: first from checkBox1101's else branch, then here.
            if (checkBox801.Checked)
            {
                checkBox1101.Checked = false;
                fnc_tabselect_update("Outlook");
                Almenix_main.UG_TAB_SELECT = "Outlook";
            }
            else 
            {
                checkBox1101.Checked   = true;
                fnc_tabselect_update("Google");
                Almenix_main.UG_TAB_SELECT = "Google";
            }
        }

        // チェックボックス
        private void checkBox1101_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of checkBox801_CheckedChanged; unchecking either box re-checks the other, so
            // both can never be clear.
            if (checkBox1101.Checked)
            {
                checkBox801.Checked = false; 
                fnc_tabselect_update("Google");
                Almenix_main.UG_TAB_SELECT = "Google";
            }
            else
            {
                checkBox801.Checked = true;
                fnc_tabselect_update("Outlook");
                Almenix_main.UG_TAB_SELECT = "Outlook";
            }
        }

        // 初期設定更新
        private void fnc_tabselect_update(string mode)
        {
            // A new sub_lib is made on every call; this method writes only the file, and the
            // callers set UG_TAB_SELECT right after it.
            ZalleVik.sub_lib sub_lib = new ZalleVik.sub_lib();
            // Stores the name under the TABSELECT key of Almenix_main.INIFILE. The same name goes
            // into Almenix_main.UG_TAB_SELECT, which the constructor compares with "Outlook".
            sub_lib.sub_fup(Almenix_main.INIFILE, mode, "TABSELECT");
        }

        // 件名クリア
        private void button803_Click(object sender, EventArgs e)
        {
            // Replaces any typed subject with the group name in 【】 brackets, e.g. group "A" gives
            // "【A】".
            this.textBox801.Text = "【" + this.GroupNM + "】";
        }

        // 件名クリア
        private void button1103_Click(object sender, EventArgs e)
        {
            this.textBox1101.Text = "【" + this.GroupNM + "】";
        }

        // 閉じる
        private void button1_Click(object sender, EventArgs e)
        {
            // Both close buttons only close the form; nothing typed in it is kept.
            this.Close();
        }

        // 閉じる
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 内容クリア
        private void button804_Click(object sender, EventArgs e)
        {
            // Rebuilds the body from the stored values and discards what was typed: a 【内容】 line,
            // then the date line when G_ymdflg equals "設定あり", or else the method line.
            string naiyou = "";  // 内容 
            naiyou += "【内容】" + this.G_naiyou + "\r\n";  // 内容

            if (this.G_ymdflg == "設定あり")
            {
                DateTime daytime = Convert.ToDateTime(this.G_ymd);
                // DayOfWeek formatted with "d" gives its number, 0 for Sunday through 6 for
                // Saturday, which indexes the seven-character weekday string; a Wednesday gives 3
                // and so the fourth character.
                string youbi = "日月火水木金土".Substring(int.Parse(daytime.DayOfWeek.ToString("d")), 1);
                string strc_from = " (" + youbi + ") ";
                naiyou += "【日時】" + this.G_ymd + strc_from + this.G_hmfrom + " ～ " + this.G_hmto + "\r\n";     // 日時

                // The date is parsed with the current culture, as the picker's Text setter does on
                // Windows (Mono's parses only the long date pattern). hm_from expects "hh:mm", so
                // "09:30" gives hour "09" and minute "30".
                this.dateTimePicker801.Value = Convert.ToDateTime(this.G_ymd);
                string[] hm_from = this.G_hmfrom.Split(':');
                // Both parts go straight into the hour and minute combos as text, so "09:30" shows
                // 09 and 30. This split sits outside the try below, which covers only the
                // duration.
                this.comboBox801.Text = hm_from[0];
                this.comboBox802.Text = hm_from[1];

                string[] hm_to = this.G_hmto.Split(':');
                try
                {
                    // Both times go on the same fixed day, so only the clock difference counts.
                    // Hours × 60 + minutes gives the duration: 09:30 to 11:00 is 1 h 30 min,
                    // written as "90". An unparsable end time sets "60".
                    DateTime dt1 = new DateTime(2013, 10, 01, Convert.ToInt32(hm_to[0]), Convert.ToInt32(hm_to[1]), 0);
                    DateTime dt2 = new DateTime(2013, 10, 01, Convert.ToInt32(hm_from[0]), Convert.ToInt32(hm_from[1]), 0);
                    TimeSpan ts = dt1 - dt2;
                    int hour = ts.Hours;
                    int minute = ts.Minutes;
                    int wk = hour * 60 + minute;
                    this.comboBox803.Text = wk.ToString();
                }
                catch
                {
                    this.comboBox803.Text = "60";
                }
            }
            else
            {
                naiyou += "【開催方法】" + this.G_howto + "\r\n";           // 開催方法
            }
            // The body box is overwritten, not appended to.
            this.textBox802.Text = naiyou;
        }

        // 場所クリア
        private void button805_Click(object sender, EventArgs e)
        {
            // Copies the stored place unchanged, replacing the box's text.
            this.textBox803.Text = this.G_basyo;  // 場所
        }

        // 内容クリア
        private void button1104_Click(object sender, EventArgs e)
        {
            // Same construction as button804_Click, but it writes to the Google page's date
            // picker, combos and body box.
            string naiyou = "";  // 内容 
            naiyou = naiyou + "【内容】" + this.G_naiyou + "\r\n";  // 内容

            if (this.G_ymdflg == "設定あり")
            {
                DateTime daytime = Convert.ToDateTime(this.G_ymd);
                string youbi = "日月火水木金土".Substring(int.Parse(daytime.DayOfWeek.ToString("d")), 1);
                string strc_from = " (" + youbi + ") ";
                naiyou += "【日時】" + this.G_ymd + strc_from + this.G_hmfrom + " ～ " + this.G_hmto + "\r\n";     // 日時

                this.dateTimePicker1101.Value = Convert.ToDateTime(this.G_ymd);
                string[] hm_from = this.G_hmfrom.Split(':');
                this.comboBox1101.Text = hm_from[0];
                this.comboBox1102.Text = hm_from[1];

                string[] hm_to = this.G_hmto.Split(':');
                try
                {
                    DateTime dt1 = new DateTime(2013, 10, 01, Convert.ToInt32(hm_to[0]), Convert.ToInt32(hm_to[1]), 0);
                    DateTime dt2 = new DateTime(2013, 10, 01, Convert.ToInt32(hm_from[0]), Convert.ToInt32(hm_from[1]), 0);
                    TimeSpan ts = dt1 - dt2;
                    int hour = ts.Hours;
                    int minute = ts.Minutes;
                    int wk = hour * 60 + minute;
                    this.comboBox1103.Text = wk.ToString();
                }
                catch
                {
                    this.comboBox1103.Text = "60";
                }
            }
            else
            {
                naiyou += ("【開催方法】" + this.G_howto + "\r\n");           // 開催方法
            }
            this.textBox1102.Text = naiyou;
        }

        // 場所クリア
        private void button1105_Click(object sender, EventArgs e)
        {
            // Google-page twin of button805_Click.
            this.textBox1103.Text = this.G_basyo;  // 場所
        }
    }
}
