/*
 * Runs the main window of a group-management desktop app. On construction it makes sure the
 * import, export and files folders exist under the current directory, reads user settings from
 * userdata.txt and the data-file path from tomotas.ini, then loads that comma-separated file into
 * the grid: the first line gives the column headers and each further line is one group of up to 15
 * fields. Every action button and menu item reads the row of the last selected cell, copies its
 * fields into a string buffer or into the select_ fields, and opens another form with them. After
 * the add, edit, delete and info forms close, the grid is rebuilt from the file through fnc_Init.
 * The mail button builds a quoted argument line and launches a separate executable through the
 * shared process1 component.
 */
using Google.GData.Calendar;
using Google.GData.Client;
using Google.GData.Extensions;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;


namespace ZalleVik
{
    /// <summary>
    /// Most state lives in public fields. The UG_ statics hold settings read at start-up and are
    /// shared through the type, while the instance fields hold the current selection and the loaded
    /// table. No handler keeps a selection between clicks; each one re-reads the grid's selected
    /// cells.
    /// </summary>
    public class Almenix_main : System.Windows.Forms.Form
    {

        /// <summary>
        /// Number of fields in a group record, columns 0 to 14. It sizes every field buffer and the
        /// column loops.
        /// </summary>
        public const int headsu = 15;

        /// <summary>
        /// Opened by bare name, so it resolves against the process's current directory, the same
        /// directory fnc_ready builds its folders in.
        /// </summary>
        public static string INIFILE = "tomotas.ini";
        /// <summary>
        /// Holds USER_NAME, GOOGLE_URL1 and GOOGLE_URL2 lines in KEY=value form; see
        /// fnc_userdata_read.
        /// </summary>
        public static string INIFILE2 = "userdata.txt";
        /// <summary>
        /// The folder suffixes begin with a backslash because they are appended straight to a
        /// directory path, e.g. C:\app plus \files gives C:\app\files.
        /// </summary>
        public static string FILEDIR = "\\files";
        public static string FILE_WORD = "word.txt";
        public static string FILE_HEAD = "word_head.txt";
        public static string FILE_TAIL = "word_tail.txt";
        /// <summary>
        /// Created at start-up by fnc_ready, together with EXPORTDIR and FILEDIR, when missing.
        /// </summary>
        public static string IMPORTDIR = "\\import";
        public static string EXPORTDIR = "\\export";
        /// <summary>
        /// Started by bare file name, with no directory prefix, from button05_Click.
        /// </summary>
        public static string MAIL_EXEFILE = "BrabeVia.exe";

        //メニュー構成バー
        private System.Windows.Forms.MenuStrip mainMenu = new System.Windows.Forms.MenuStrip();
        //ファイルコンテキストメニュー
        System.Windows.Forms.ToolStripMenuItem file = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem edit = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem view = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem set = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem project = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem build = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem debug = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem data = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem tools = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem window = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem help = new System.Windows.Forms.ToolStripMenuItem();


        //ファイルコンテキストメニュー
        private System.Windows.Forms.ToolStripMenuItem open = new ToolStripMenuItem();
        private ToolStripMenuItem newd = new ToolStripMenuItem();
        private ToolStripMenuItem save = new ToolStripMenuItem();
        private ToolStripMenuItem newsave = new ToolStripMenuItem();
        private ToolStripMenuItem close = new ToolStripMenuItem();

        //編集コンテキストウメニュー
        System.Windows.Forms.ToolStripMenuItem dtplus = new ToolStripMenuItem();
        System.Windows.Forms.ToolStripMenuItem dtedit = new ToolStripMenuItem();
        System.Windows.Forms.ToolStripMenuItem dtdel = new ToolStripMenuItem();

        //表示コンテキストメニュー
        System.Windows.Forms.ToolStripMenuItem redisp = new ToolStripMenuItem();

        //設定コンテキストメニュー
        System.Windows.Forms.ToolStripMenuItem pwdset = new ToolStripMenuItem();


        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button01;
        private System.Windows.Forms.Button button021;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2; 
        /// <summary>
        /// One Process component is reused for every mail launch. button05_Click resets Arguments
        /// with a plain assignment before appending, so earlier launches leave nothing in the
        /// argument line.
        /// </summary>
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button03;
        private System.Windows.Forms.Button button023;
        private System.Windows.Forms.Button button022;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button04;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Button button05;
        public string year;
        public int Nendo;
        public static string UG_NENREI_YUUKOU;
        public static System.DateTime UG_NENREI_KIJUN;
        public static string UG_NENDO_START;
        public static string UG_SHOSHIKI_A;
        public static string UG_SHOSHIKI_B;
        public static string UG_FONT;
        public static int UG_INJI_X;
        public static int UG_INJI_Y;
        public static string UG_PAPER;
        public static string UG_COMADR;
        public static string UG_MAP_URL1;
        public static string UG_MAP_URL2;
        public static string UG_JICHIKAI_YUUBIN;
        public static string UG_JICHIKAI_SHOZAICHI;
        public static string UG_JICHIKAI_DENWA;
        public static string UG_JICHIKAI_FAX;
        public static string UG_JICHIKAI_MAIL;
        /// <summary>
        /// Set from USER_NAME in userdata.txt and stays null when that key is missing.
        /// </summary>
        public static string UG_User_Name;
        /// <summary>
        /// Copied from application settings, not from userdata.txt, and only after that file has
        /// been read without an exception; otherwise it stays null.
        /// </summary>
        public static string UG_Google_ID;
        public static string UG_Google_PW;
        public static string UG_Google_URL1;
        public static string UG_Google_URL2;
        /// <summary>
        /// Set from the TABSELECT key in tomotas.ini.
        /// </summary>
        public static string UG_TAB_SELECT;

        /// <summary>
        /// Path of the group data file. It is set by the ini read and by open_Click, and every
        /// reload passes it to fnc_Init, so changing it redirects all later reloads.
        /// </summary>
        public static string UG_FP;
        public static string UG_XPOS;
        public static string UG_YPOS;

        public int sex;
        public int Age;

        /// <summary>
        /// Header names of the first headsu columns of the loaded file. It is static, so a newly
        /// built form replaces the array for every reader.
        /// </summary>
        public static string[] head;
        /// <summary>
        /// selected_col, selected_row and select_flg are overwritten by every handler that walks
        /// the selection; select_flg is only ever set to 1 here.
        /// </summary>
        public int selected_col = 0;
        public int selected_row = 0;
        public int select_flg = 0;
        /// <summary>
        /// dataset, dt and datarow are rebuilt by each fnc_Init call; dt receives the header's
        /// column names but no data rows.
        /// </summary>
        public System.Data.DataSet dataset;
        public System.Data.DataTable dt;
        public System.Data.DataRow datarow;
        public string currentdir;
        public string datafolder;

        /// <summary>
        /// The select_ fields are filled from the last selected row by the member, schedule, board
        /// and mail handlers and read back by fnc_fput.
        /// </summary>
        public string select_gcode;
        public string select_gname;
        public string select_gryaku;
        public string select_kaisai;
        public string select_kaisainai;
        public string select_yotei1_flg;
        public string select_yotei1_ymd;
        public string select_yotei1_hm_from;
        public string select_yotei1_hm_to;
        public string select_basho;
        public string select_url;
        public string select_syusai;
        public string select_tel;
        public string select_mail;
        public string select_memo;

        /// <summary>
        /// The order matters. The folders are created first, then userdata.txt and tomotas.ini are
        /// read, and only then is the grid loaded from UG_FP, which the ini read supplies. If
        /// tomotas.ini has no FILE line, UG_FP stays null and fnc_Init reports the failure in a
        /// message box instead of filling the grid.
        /// </summary>
        public Almenix_main()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // Replaces the "Tomotas" caption that InitializeComponent sets.
            this.Text = " 「 とも＋ 」";

            // メニューストリップ実行・・・・・ファイルメニューをクリックしたも時の処理の実装
            mainMenu.BackColor = System.Drawing.Color.Honeydew;
            // Only the file, edit, view and set menus get text and drop-down items below.
            mainMenu.Items.AddRange
                (
                    new System.Windows.Forms.ToolStripItem[]
                    {
                        this.file,
                        this.edit,
                        this.view,
                        this.set,
                        this.project,
                        this.build,
                        this.debug,
                        this.data,
                        this.tools,
                        this.window,
                        this.help
                    }
                );

            // Exit in this menu calls Application.Exit, unlike the 終了 button, which closes only
            // this form.
            file.DropDownItems.AddRange
                (
                    new System.Windows.Forms.ToolStripItem[]
                    {
                        this.open,
                        this.newd,
                        this.close
                    }
                );
            edit.DropDownItems.AddRange
                (
                    new System.Windows.Forms.ToolStripItem[]
                    {
                        this.dtplus, 
                        this.dtedit, 
                        this.dtdel
                    }
                );
            view.DropDownItems.AddRange
                (
                    new System.Windows.Forms.ToolStripItem[]
                    {
                        this.redisp
                    }
                );
            set.DropDownItems.AddRange
                (
                    new System.Windows.Forms.ToolStripItem[]
                    {
                        this.pwdset
                    }
                );

            file.Text = "ファイル(&F)";
            open.Text = "開く(&O)";
            newd.Text = "新規作成(&N)";
            close.Text = "終了(&X)";
            edit.Text = "編集(&E)";
            view.Text = "表示(&V)";
            set.Text = "設定(&S)";
            dtplus.Text = "グループデータ追加(&A)";
            dtedit.Text = "グループデータ変更(&E)";
            dtdel.Text = "グループデータ削除(&D)";
            redisp.Text = "再表示(&V)";
            pwdset.Text = "設定(&V)";

            //文語メインメニューのイベントハンドルを記載
            open.Click += new EventHandler(open_Click);
            // New and the edit menu's add item both open ZalleVikSet in mode 1 with an empty
            // buffer.
            newd.Click += new EventHandler(newd_Click);
            close.Click += new EventHandler(close_Click);

            redisp.Click += new System.EventHandler(this.redisp_Click);
            pwdset.Click += new EventHandler(this.pwdset_Click);

            // The three edit items share handlers with the 追加, 変更 and 削除 buttons wired in
            // InitializeComponent, so the menu item and the button do the same thing.
            dtplus.Click += new System.EventHandler(this.dtplus_Click);
            dtedit.Click += new System.EventHandler(this.dtedit_Click);
            dtdel.Click += new System.EventHandler(this.dtdel_Click);

            this.Controls.Add(this.mainMenu);

            // Must be allocated before fnc_Init runs, because fnc_Init writes the header names
            // into it.
            head = new string[headsu];

            fnc_ready();
            fnc_userdata_read();
            // Must run before fnc_Init, which takes its path from the UG_FP value set here.
            fnc_ini_read();
            fnc_Init(UG_FP);


        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Almenix_main));
            this.button1 = new System.Windows.Forms.Button();
            this.button01 = new System.Windows.Forms.Button();
            this.button021 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.process1 = new System.Diagnostics.Process();
            this.button03 = new System.Windows.Forms.Button();
            this.button022 = new System.Windows.Forms.Button();
            this.button023 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button24 = new System.Windows.Forms.Button();
            this.button04 = new System.Windows.Forms.Button();
            this.button05 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(537, 454);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 39);
            this.button1.TabIndex = 12;
            this.button1.Text = "終了";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button01
            // 
            this.button01.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button01.Location = new System.Drawing.Point(535, 60);
            this.button01.Name = "button01";
            this.button01.Size = new System.Drawing.Size(138, 45);
            this.button01.TabIndex = 2;
            this.button01.Text = "メンバー表";
            this.button01.UseVisualStyleBackColor = true;
            this.button01.Click += new System.EventHandler(this.button01_Click);
            // 
            // button021
            // 
            this.button021.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button021.ForeColor = System.Drawing.Color.DarkGreen;
            this.button021.Location = new System.Drawing.Point(8, 23);
            this.button021.Name = "button021";
            this.button021.Size = new System.Drawing.Size(136, 39);
            this.button021.TabIndex = 4;
            this.button021.Text = "表示";
            this.button021.UseVisualStyleBackColor = true;
            this.button021.Click += new System.EventHandler(this.button02_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(15, 60);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(504, 388);
            this.dataGridView1.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.ForestGreen;
            this.label1.Location = new System.Drawing.Point(389, 459);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "登録グループ数";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.ForestGreen;
            this.label2.Location = new System.Drawing.Point(478, 459);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = " n ";
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // button03
            // 
            this.button03.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button03.ForeColor = System.Drawing.Color.RoyalBlue;
            this.button03.Location = new System.Drawing.Point(535, 319);
            this.button03.Name = "button03";
            this.button03.Size = new System.Drawing.Size(138, 39);
            this.button03.TabIndex = 10;
            this.button03.Text = "To スケジュール";
            this.button03.UseVisualStyleBackColor = true;
            this.button03.Click += new System.EventHandler(this.button03_Click);
            // 
            // button022
            // 
            this.button022.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button022.ForeColor = System.Drawing.Color.DarkGreen;
            this.button022.Location = new System.Drawing.Point(8, 67);
            this.button022.Name = "button022";
            this.button022.Size = new System.Drawing.Size(136, 39);
            this.button022.TabIndex = 6;
            this.button022.Text = "変更";
            this.button022.UseVisualStyleBackColor = true;
            this.button022.Click += new System.EventHandler(this.dtedit_Click);
            // 
            // button023
            // 
            this.button023.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button023.ForeColor = System.Drawing.Color.DarkGreen;
            this.button023.Location = new System.Drawing.Point(8, 111);
            this.button023.Name = "button023";
            this.button023.Size = new System.Drawing.Size(136, 39);
            this.button023.TabIndex = 8;
            this.button023.Text = "追加";
            this.button023.UseVisualStyleBackColor = true;
            this.button023.Click += new System.EventHandler(this.dtplus_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.button24);
            this.groupBox1.Controls.Add(this.button021);
            this.groupBox1.Controls.Add(this.button023);
            this.groupBox1.Controls.Add(this.button022);
            this.groupBox1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.ForeColor = System.Drawing.Color.ForestGreen;
            this.groupBox1.Location = new System.Drawing.Point(527, 108);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(148, 204);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "グループ情報";
            // 
            // button24
            // 
            this.button24.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button24.ForeColor = System.Drawing.Color.DarkGreen;
            this.button24.Location = new System.Drawing.Point(8, 156);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(136, 39);
            this.button24.TabIndex = 9;
            this.button24.Text = "削除";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.dtdel_Click);
            // 
            // button04
            // 
            this.button04.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button04.ForeColor = System.Drawing.Color.ForestGreen;
            this.button04.Location = new System.Drawing.Point(535, 364);
            this.button04.Name = "button04";
            this.button04.Size = new System.Drawing.Size(138, 39);
            this.button04.TabIndex = 13;
            this.button04.Text = "コピペボード";
            this.button04.UseVisualStyleBackColor = true;
            this.button04.Click += new System.EventHandler(this.button04_Click);
            // 
            // button05
            // 
            this.button05.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button05.ForeColor = System.Drawing.Color.Orange;
            this.button05.Location = new System.Drawing.Point(537, 409);
            this.button05.Name = "button05";
            this.button05.Size = new System.Drawing.Size(138, 39);
            this.button05.TabIndex = 14;
            this.button05.Text = "メール送信";
            this.button05.UseVisualStyleBackColor = true;
            this.button05.Click += new System.EventHandler(this.button05_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::ZalleVik.Properties.Resources.title_504x32_4a2;
            this.pictureBox1.Location = new System.Drawing.Point(15, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(504, 32);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // Almenix_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(684, 503);
            this.Controls.Add(this.button05);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button04);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button03);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button01);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Almenix_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tomotas";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        /// <summary>
        /// Creates the import, export and files folders under the current working directory when
        /// any of them is missing and leaves existing folders alone. The local currentdir hides the
        /// instance field of the same name, so that field is not set here.
        /// </summary>
        private void fnc_ready()
        {
            //宛名印刷のための作業フォルダー確認
            string currentdir = System.IO.Directory.GetCurrentDirectory();
            if (System.IO.Directory.Exists(currentdir + Almenix_main.IMPORTDIR) == false)
            {
                System.IO.Directory.CreateDirectory(currentdir + Almenix_main.IMPORTDIR);
            }
            if (System.IO.Directory.Exists(currentdir + Almenix_main.EXPORTDIR) == false)
            {
                System.IO.Directory.CreateDirectory(currentdir + Almenix_main.EXPORTDIR);
            }
            if (System.IO.Directory.Exists(currentdir + Almenix_main.FILEDIR) == false)
            {
                System.IO.Directory.CreateDirectory(currentdir + Almenix_main.FILEDIR);
            }


        }
        /// <summary>
        /// Closes this form rather than calling Application.Exit as the File menu's exit does.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.Close();

        }
        //メインメニュー
        //オープンメニュー
        private void open_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "入力ファイルの選択";
            // The dialog rejects a name that does not exist, so OK means the file existed when it
            // was chosen.
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = "TXTファイル| *.txt";
            // Cleared so the dialog does not open with the designer's default name
            // openFileDialog1.
            openFileDialog1.FileName = "";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string fp = openFileDialog1.FileName;
                if (fp != "")
                {
                    // Updated before the ini write and the reload, so later reloads from the menus
                    // and forms use the newly chosen file.
                    UG_FP = fp;


                    //ファイル名情報をＩＮＩファイルに書き出し
                    // The full path is stored under FILE, so the next start opens the same file.
                    sub_lib sublib = new sub_lib();
                    sublib.sub_fup(INIFILE, fp, "FILE");


                    fnc_Init(fp);
                }
                else
                {
                    MessageBox.Show("ファイルが指定されていません。", "メッセージ");
                }
            }

        }

        //単一データファイルを整理データグリッドに表示
        private void fnc_Init(string fp)
        {
            // dc counts data lines and becomes the group count shown in label2; rc below counts
            // every line, the header included.
            int dc = 0;
            System.IO.StreamReader sr = null;
            try
            {
                // Reads with the system's default ANSI code page, while fnc_fput writes Shift_JIS;
                // on a Japanese-locale Windows system the two are the same.
                sr = new System.IO.StreamReader(fp,
                    System.Text.Encoding.Default);

                // Columns are cleared as well as rows, so a file with a different header replaces
                // the whole layout on each reload.
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();

                //データグリッドビュー設定
                dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                // A new DataSet and DataTable are made on every load; the table gets only column
                // names, no rows, so it mirrors the header but not the data.
                dataset = new System.Data.DataSet();
                dt = new System.Data.DataTable("Table1");


                //ファイルの読込
                int rc = 0;
                String line = "";
                do
                {
                    // ReadLine returns null at end of file, which ends the loop. An empty file
                    // leaves the grid with no columns, so the style steps below throw and the
                    // catch shows its message.
                    line = sr.ReadLine();
                    if (line != null)
                        {
                        // This is a plain comma split with no quote handling, so a field that
                        // contains a comma spills into the next column.
                        string[] stArray = line.Split(',');
                        //1行目がヘッダーだった場合の動作
                        if (rc == 0)
                        {
                            // The header line fixes the column count: 15 names give grid columns
                            // named "0" to "14", with the file's names as header text.
                            for (int i = 0; i < stArray.GetLength(0); i++)
                            {
                                string i_axis = i.ToString();
                                dataGridView1.Columns.Add(i_axis, stArray[i]);
                                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                                // DataTable rejects two columns with the same name, so a repeated
                                // header name throws and the load stops in the catch.
                                dt.Columns.Add(stArray[i]);
                                // Only the first headsu names are kept in head; any extra columns
                                // still appear in the grid.
                                if (i < headsu) head[i] = stArray[i];
                            }
                        }
                        //データの格納
                        else
                        {

                            dataGridView1.Rows.Add();

                            for (int j = 0; j <= stArray.GetLength(0) - 1; j++)
                            {
                                // Fields beyond the header's column count are dropped. A short
                                // line leaves its trailing cells null, and the handlers later read
                                // those as null strings.
                                if (j < dataGridView1.Columns.Count)
                                {
                                    dataGridView1.Rows[rc - 1].Cells[j].Value = stArray[j];
                                    dataGridView1.Columns[j].Resizable = DataGridViewTriState.False;
                                }

                            }
                            try
                            {
                                int kukaku = Convert.ToInt32(stArray[2]);
                            }
                            catch
                            {
                            }
                            dc++;
                        }
                        rc++;
                    }
                }
                while (line != null);

                //行数の表示
                label2.Text = dc.ToString();

                dataset.Tables.Add(dt);

                // A detached row shaped like the header; it is not added to the table here.
                datarow = dataset.Tables["Table1"].NewRow();

                //セルのスタイル
                dataGridView1.Columns[0].DefaultCellStyle.Alignment
                    = DataGridViewContentAlignment.MiddleLeft;
                // Columns 0 to 7 are indexed directly, so the header must have at least eight
                // fields; a shorter header throws at these lines and ends in the catch.
                dataGridView1.Columns[2].DefaultCellStyle.Alignment
                    = DataGridViewContentAlignment.MiddleLeft;
                //ヘッダセルのスタイル
                dataGridView1.Columns[0].HeaderCell.Style.WrapMode
                   = DataGridViewTriState.False;
                dataGridView1.Columns[1].HeaderCell.Style.WrapMode
                   = DataGridViewTriState.False;
                dataGridView1.Columns[2].HeaderCell.Style.WrapMode
                   = DataGridViewTriState.False;
                dataGridView1.Columns[3].HeaderCell.Style.WrapMode
                   = DataGridViewTriState.False;
                dataGridView1.Columns[4].HeaderCell.Style.WrapMode
                   = DataGridViewTriState.False;
                dataGridView1.Columns[5].HeaderCell.Style.WrapMode
                   = DataGridViewTriState.False;
                dataGridView1.Columns[6].HeaderCell.Style.WrapMode
                   = DataGridViewTriState.False;
                dataGridView1.Columns[7].HeaderCell.Style.WrapMode
                   = DataGridViewTriState.False;

                //セルのライン等
                //セル罫線設定
                dataGridView1.GridColor = System.Drawing.Color.Gray;
                //列ヘッダ色
                dataGridView1.ColumnHeadersDefaultCellStyle.BackColor
                    = System.Drawing.Color.Pink;
                // Rows alternate between a pale green and a pale pink background.
                dataGridView1.RowsDefaultCellStyle.BackColor
                    = System.Drawing.Color.FromArgb(255, 240, 255, 240);
                dataGridView1.AlternatingRowsDefaultCellStyle.BackColor
                    = System.Drawing.Color.FromArgb(255, 255, 240, 240);

                //行ヘッダ
                dataGridView1.RowHeadersVisible = false;
                //最終行のやつ
                dataGridView1.AllowUserToAddRows = false;

                //左１列を固定
                dataGridView1.Columns[1].Frozen = true;
                dataGridView1.AutoGenerateColumns = false;


                //ファイル閉じる処理
                sr.Close();

            }
            catch (System.Exception ex)
            {
                if (sr != null) sr.Close();
                // The reader is closed here too, because the exception can come after it was
                // opened; sr is still null only when opening failed. Every failure, including a
                // bad header, shows the same not-found text after the exception message.
                MessageBox.Show(ex.Message + "\nユーザーデータファイルが見つかりません。", "メッセージ");
            }
        }

        //ini読込
        private void fnc_ini_read()
        {
            // Opened by relative name from the current directory. A missing file ends in the catch
            // and leaves the UG_ values from any earlier read unchanged.
            string fp = INIFILE;
            System.IO.StreamReader sr = null;
            try
            {
                sr = new System.IO.StreamReader(fp,
                    System.Text.Encoding.Default);

                //ファイルの読込
                int rc = 0;
                String line = "";
                do
                {
                    line = sr.ReadLine();
                    if (line != null)
                    {
                        // The split is on every '=', so the value is only the text between the
                        // first and second '='. "Top=120" gives UG_YPOS "120", while a path
                        // containing '=' is cut short. A matching key with no '=' has no element
                        // 1, so it throws into the catch and the lines after it are skipped.
                        string[] stArray = line.Split('=');
                        // Both FILE and File are accepted; any other capitalisation is ignored.
                        // When a key repeats, the last line wins.
                        if (stArray[0] == "FILE" || stArray[0] == "File")
                        {
                            UG_FP = stArray[1];
                        }
                        if (stArray[0] == "Top")
                        {
                            UG_YPOS = stArray[1];
                        }
                        if (stArray[0] == "Left")
                        {
                            UG_XPOS = stArray[1];
                        }
                        if (stArray[0] == "TABSELECT")
                        {
                            UG_TAB_SELECT = stArray[1];
                        }

                        rc++;
                    }
                }
                while (line != null);

                //ファイル閉じる処理
                sr.Close();

            }
            catch (System.Exception ex)
            {
                if (sr != null) sr.Close();
                MessageBox.Show(ex.Message + "\nユーザーデータファイルが見つかりません。", "メッセージ");
            }
        }
        //ユーザーデータ読込
        private void fnc_userdata_read()
        {
            // Uses the same KEY=value parsing as fnc_ini_read; keys it does not know are skipped.
            string fp = INIFILE2;
            System.IO.StreamReader sr = null;
            try
            {
                sr = new System.IO.StreamReader(fp,
                    System.Text.Encoding.Default);

                //ファイルの読込
                int rc = 0;
                String line = "";
                do
                {
                    line = sr.ReadLine();
                    if (line != null)
                    {
                        string[] stArray = line.Split('=');
                        if (stArray[0] == "USER_NAME")
                        {
                            UG_User_Name = stArray[1];
                        }
                        if (stArray[0] == "GOOGLE_URL1")
                        {
                            UG_Google_URL1 = stArray[1];
                        }
                        if (stArray[0] == "GOOGLE_URL2")
                        {
                            UG_Google_URL2 = stArray[1];
                        }

                        rc++;
                    }
                }
                while (line != null);

                //resourcefileから
                UG_Google_ID = Properties.Settings.Default.Google_acount;
                UG_Google_PW = Properties.Settings.Default.Google_password;

                //ファイル閉じる処理
                sr.Close();

            }
            catch (System.Exception ex)
            {
                if (sr != null) sr.Close();
                MessageBox.Show(ex.Message + "\nユーザーデータファイルが見つかりません。", "メッセージ");
            }
        }

        //クローズメニュー
        private void close_Click(object sender, EventArgs e)
        {
            // Ends the whole application and closes every open form, not just this one.
            Application.Exit();
        }

        /// <summary>
        /// Opens ZalleVikSet in mode 1 with an empty buffer and row index 0. ShowDialog blocks
        /// until that form closes, and then the grid is rebuilt from UG_FP.
        /// </summary>
        private void dtplus_Click(object sender, EventArgs e)
        {
            string[] buff = new string[headsu];

            ZalleVikSet ZalleVikSet = new ZalleVikSet(1, buff, 0);
            ZalleVikSet.ShowDialog(this);

            fnc_Init(UG_FP);
        }
        /// <summary>
        /// Mode 2 copies the 15 fields of the selected row and passes its grid row index. With
        /// several cells selected, the last cell enumerated decides the row. The index matches the
        /// line's place among the data lines, as the grid keeps load order: fnc_Init makes its
        /// columns not sortable.
        /// </summary>
        private void dtedit_Click(object sender, EventArgs e)
        {
            // rc stays 0 when nothing is selected, but select then stays 0 as well and no form
            // opens.
            int rc = 0;
            int select = 0;
            string[] buff = new string[headsu];

            foreach (DataGridViewCell c in this.dataGridView1.SelectedCells)
            {
                rc = c.RowIndex;

                //----選択列設定-------------------------------------
                selected_col = c.ColumnIndex;
                selected_row = c.RowIndex;
                select_flg = 1;

                //---------------------------------------------------
               
                for (int i = 0; i < Almenix_main.headsu; i++)
                {

                    // Reads cells 0 to 14 of the row, so the grid needs at least headsu columns.
                    // The string cast works because fnc_Init stores only strings or leaves cells
                    // null.
                    buff[i] = (string)dataGridView1.Rows[rc].Cells[i].Value;
                }

                select = 1;


            }
            if (select == 1)
            {
                ZalleVikSet ZalleVikSet = new ZalleVikSet(2, buff, rc);
                ZalleVikSet.ShowDialog(this);

                // Rebuilds the grid from the file once the edit form has closed.
                fnc_Init(UG_FP);
            }
            else
            {
                MessageBox.Show("データが選択されていません。", "メッセージ");
            }
        }

        /// <summary>
        /// Finds the row of the last selected cell the same way dtedit_Click does and passes that
        /// row index to ZalleVikdata_Del. The grid is rebuilt from UG_FP after the form closes.
        /// </summary>
        private void dtdel_Click(object sender, EventArgs e)
        {
            int rc = 0;
            int select = 0;
            string[] buff = new string[headsu];

            foreach (DataGridViewCell c in this.dataGridView1.SelectedCells)
            {
                rc = c.RowIndex;

                //----選択列設定-------------------------------------
                selected_col = c.ColumnIndex;
                selected_row = c.RowIndex;
                select_flg = 1;

                //---------------------------------------------------

                for (int i = 0; i < Almenix_main.headsu; i++)
                {

                    buff[i] = (string)dataGridView1.Rows[rc].Cells[i].Value;
                }

                select = 1;


            }
            if (select == 1)
            {
                ZalleVikdata_Del ZalleVikdata_Del = new ZalleVikdata_Del(rc);
                ZalleVikdata_Del.ShowDialog(this);

                fnc_Init(UG_FP);
            }
            else
            {
                MessageBox.Show("データが選択されていません。", "メッセージ");
            }
        }

        /// <summary>
        /// Same as dtplus_Click: mode 1 with an empty buffer, then a reload.
        /// </summary>
        private void newd_Click(object sender, EventArgs e)
        {
            string[] buff = new string[headsu];

            ZalleVikSet ZalleVikSet = new ZalleVikSet(1, buff, 0);
            ZalleVikSet.ShowDialog(this);

            fnc_Init(UG_FP);
        }

        /// <summary>
        /// Re-reads tomotas.ini before reloading, so a FILE entry changed since start-up takes
        /// effect.
        /// </summary>
        private void redisp_Click(object sender, EventArgs e)
        {
            fnc_ini_read();
            fnc_Init(UG_FP);
        }

        /// <summary>
        /// Opens the settings form modally. Nothing here re-reads the ini files or reloads the grid
        /// when it closes.
        /// </summary>
        private void pwdset_Click(object sender, EventArgs e)
        {
            //設定画面起動
            Almenix_Setting Almenix_Setting = new Almenix_Setting();
            Almenix_Setting.ShowDialog(this);
        }

        /// <summary>
        /// Runs when the form first loads, after the constructor has already filled the grid.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            SplashScreen dlg = new SplashScreen();

            // Show does not block and Refresh paints at once, so the splash is visible before the
            // loop starts; DoEvents inside the loop lets its message repaint.
            dlg.Show();
            dlg.Refresh();

            //やりたかった処理
            string [] TestFiles = System.IO.Directory.GetFiles(@"C:\Windows");

            foreach (string TestFile in TestFiles)
            {
                dlg.ProgressMsg = TestFile + "　を読み込み中･････";
                Application.DoEvents();
                System.Threading.Thread.Sleep(5); //<= 他の処理をシュミレーション
            }


            dlg.Close();
            dlg.Dispose();

            // The splash is closed and disposed first, and then Activate brings the main form to
            // the front.
            Activate();
        }
        /// <summary>
        /// Lets through the digits 0 to 9 and backspace (0x08) and marks every other key press
        /// handled, so the text box drops it. Pasted text does not arrive through KeyPress and is
        /// not filtered here.
        /// </summary>
        private void TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {

            }
            else
            {
                if (e.KeyChar == 0x08)
                {
                }
                else
                {
                    e.Handled = true;
                }
            }
        }



        //確認
        private void button01_Click(object sender, System.EventArgs e)
        {
            // This default stays in the field when nothing is selected; the message box is shown
            // instead of the member form.
            select_gname = "未知のグループ";
            System.DateTime select_yotei1_hm;
            int rc = 0;

            int select = 0;
            // With several cells selected, each cell overwrites the select_ fields, so the last
            // cell enumerated decides the row.
            foreach (DataGridViewCell c in this.dataGridView1.SelectedCells)
            {
                selected_col = c.ColumnIndex;
                rc = c.RowIndex;
                selected_row = c.RowIndex;
                select_flg = 1;
                // Cells are read by fixed position, columns 0 to 14, so the column order in the
                // file must match these fields.
                select_gcode = (string)dataGridView1.Rows[rc].Cells[0].Value;
                select_gname = (string)dataGridView1.Rows[rc].Cells[1].Value;
                select_gryaku = (string)dataGridView1.Rows[rc].Cells[2].Value;
                select_kaisai = (string)dataGridView1.Rows[rc].Cells[3].Value;
                select_kaisainai = (string)dataGridView1.Rows[rc].Cells[4].Value;
                select_yotei1_flg = (string)dataGridView1.Rows[rc].Cells[5].Value;


                try
                {
                    // Convert.ToDateTime parses text with the current culture. Text it cannot
                    // parse falls back to today, while an empty (null) cell gives
                    // DateTime.MinValue without reaching the catch.
                    select_yotei1_hm = Convert.ToDateTime(dataGridView1.Rows[rc].Cells[6].Value);
                }
                catch
                {
                    select_yotei1_hm = System.DateTime.Today;
                }
                // Month and day gain leading zeros, and the '/' in the pattern is the culture's
                // date separator, not a literal slash.
                select_yotei1_ymd = select_yotei1_hm.ToString("yyyy/MM/dd");

                select_yotei1_hm_from = (string)dataGridView1.Rows[rc].Cells[7].Value;
                select_yotei1_hm_to = (string)dataGridView1.Rows[rc].Cells[8].Value;
                select_basho = (string)dataGridView1.Rows[rc].Cells[9].Value;
                select_url = (string)dataGridView1.Rows[rc].Cells[10].Value;
                select_syusai = (string)dataGridView1.Rows[rc].Cells[11].Value;
                select_tel = (string)dataGridView1.Rows[rc].Cells[12].Value;
                select_mail = (string)dataGridView1.Rows[rc].Cells[13].Value;
                select_memo = (string)dataGridView1.Rows[rc].Cells[14].Value;

                //---------------------------------------------------

                select = 1;


            }
            if (select == 1)
            {
                //メンバー管理の表示
                Almenix_Member Almenix_Member = new Almenix_Member(select_gcode, select_gname, rc);
                // The member form gets the group code, the name and the grid row; it is modal, and
                // the grid is not reloaded afterwards.
                Almenix_Member.ShowDialog(this);
            }
            else
            {
                MessageBox.Show("データが選択されていません。", "確認表示");
            }


        }

        //ファイル書き出し
        private void fnc_fput(int mode, string filep)
        {
            //Shift-JISで書き込む
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // Overwrites filep, since append is false, and writes exactly one line; the writer is
            // closed in each branch.
            System.IO.StreamWriter sr = new System.IO.StreamWriter(filep, false, sjisEnc);

            string buff;
            if (mode == 1)
            {
                // Fields are joined in grid column order 0 to 14 with no quoting, so the line
                // reads back through fnc_Init's comma split only if no field contains a comma.
                // Column 6 goes out as select_yotei1_ymd, the reformatted value, not the raw cell
                // text.
                buff = select_gcode + ",";
                buff = buff + select_gname + ",";
                buff = buff + select_gryaku + ",";
                buff = buff + select_kaisai + ",";
                buff = buff + select_kaisainai + ",";
                buff = buff + select_yotei1_flg + ",";
                buff = buff + select_yotei1_ymd + ",";
                buff = buff + select_yotei1_hm_from + ",";
                buff = buff + select_yotei1_hm_to + ",";
                buff = buff + select_basho + ",";
                buff = buff + select_url + ",";
                buff = buff + select_syusai + ",";
                buff = buff + select_tel + ",";
                buff = buff + select_mail + ",";
                buff = buff + select_memo;

                sr.WriteLine(buff);
                sr.Close();
            }
            else
            {
                //フィールド補て
                buff = select_gcode + ",";
                buff = buff + select_gname + ",";
                buff = buff + select_gryaku + ",";
                buff = buff + select_kaisai + ",";
                buff = buff + select_kaisainai + ",";
                buff = buff + select_yotei1_flg + ",";
                buff = buff + select_yotei1_ymd + ",";
                buff = buff + select_yotei1_hm_from + ",";
                buff = buff + select_yotei1_hm_to + ",";
                buff = buff + select_basho + ",";
                buff = buff + select_url + ",";
                buff = buff + select_syusai + ",";
                buff = buff + select_tel + ",";
                buff = buff + select_mail + ",";
                buff = buff + select_memo;
                sr.WriteLine(buff);
                sr.Close();
            }
        }

        //グループ情報表示
        private void button02_Click(object sender, System.EventArgs e)
        {
            // Uses the same last-selected-row lookup as dtedit_Click, but passes the buffer to the
            // info form, and the grid is reloaded when that form closes.
            int rc = 0;
            int select = 0;
            string[] buff = new string[headsu];

            foreach (DataGridViewCell c in this.dataGridView1.SelectedCells)
            {
                rc = c.RowIndex;

                //----選択列設定-------------------------------------
                selected_col = c.ColumnIndex;
                selected_row = c.RowIndex;
                select_flg = 1;

                //---------------------------------------------------

                for (int i = 0; i < Almenix_main.headsu; i++)
                {

                    buff[i] = (string)dataGridView1.Rows[rc].Cells[i].Value;
                }

                select = 1;


            }

            if (select == 1)
            {
                ZalleVikInfo ZalleVikInfo = new ZalleVikInfo(buff);
                ZalleVikInfo.ShowDialog(this);

                fnc_Init(UG_FP);
            }
            else
            {
                MessageBox.Show("データが選択されていません。", "メッセージ");
            }
        }

        //スケジュール管理
        private void button03_Click(object sender, EventArgs e)
        {

            // Cleared to empty here, unlike button01_Click's default name.
            select_gname = "";
            System.DateTime select_yotei1_hm;
            // rc has no initial value; the compiler accepts this because rc is only read inside
            // the loop after it is assigned.
            int rc;
            int select = 0;
            foreach (DataGridViewCell c in this.dataGridView1.SelectedCells)
            {
                selected_col = c.ColumnIndex;
                rc = c.RowIndex;
                selected_row = c.RowIndex;
                select_flg = 1;
                select_gcode = (string)dataGridView1.Rows[rc].Cells[0].Value;
                select_gname = (string)dataGridView1.Rows[rc].Cells[1].Value;
                select_gryaku = (string)dataGridView1.Rows[rc].Cells[2].Value;
                select_kaisai = (string)dataGridView1.Rows[rc].Cells[3].Value;
                select_kaisainai = (string)dataGridView1.Rows[rc].Cells[4].Value;
                select_yotei1_flg = (string)dataGridView1.Rows[rc].Cells[5].Value;

                try
                {
                    select_yotei1_hm = Convert.ToDateTime(dataGridView1.Rows[rc].Cells[6].Value);
                }
                catch
                {
                    select_yotei1_hm = System.DateTime.Today;
                }
                select_yotei1_ymd = select_yotei1_hm.ToString("yyyy/MM/dd");

                select_yotei1_hm_from = (string)dataGridView1.Rows[rc].Cells[7].Value;
                select_yotei1_hm_to = (string)dataGridView1.Rows[rc].Cells[8].Value;
                select_basho = (string)dataGridView1.Rows[rc].Cells[9].Value;
                select_url = (string)dataGridView1.Rows[rc].Cells[10].Value;
                select_syusai = (string)dataGridView1.Rows[rc].Cells[11].Value;
                select_tel = (string)dataGridView1.Rows[rc].Cells[12].Value;
                select_mail = (string)dataGridView1.Rows[rc].Cells[13].Value;
                select_memo = (string)dataGridView1.Rows[rc].Cells[14].Value;

                //---------------------------------------------------

                select = 1;


            }
            if (select == 1)
            {
                //スケジュール管理の表示
                Almenix_Schedule Almenix_Schedule = new Almenix_Schedule(select_gname, select_kaisai, select_kaisainai,
                                                                select_yotei1_flg, select_yotei1_ymd, select_yotei1_hm_from, 
                                                                select_yotei1_hm_to, select_basho, 
                                                                select_memo);
                // The schedule form gets the fields from columns 1, 3 to 9 and 14, with column 6
                // in its reformatted form; it is modal, and no reload follows.
                Almenix_Schedule.ShowDialog(this);
            }
            else
            {
                MessageBox.Show("データが選択されていません。", "確認表示");
            }
        }


        //コピペ画面メニュー
        private void button04_Click(object sender, EventArgs e)
        {

            select_gname = "";
            System.DateTime select_yotei1_hm;
            int rc;
            int select = 0;
            foreach (DataGridViewCell c in this.dataGridView1.SelectedCells)
            {
                selected_col = c.ColumnIndex;
                rc = c.RowIndex;
                selected_row = c.RowIndex;
                select_flg = 1;
                select_gcode = (string)dataGridView1.Rows[rc].Cells[0].Value;
                select_gname = (string)dataGridView1.Rows[rc].Cells[1].Value;
                select_gryaku = (string)dataGridView1.Rows[rc].Cells[2].Value;
                select_kaisai = (string)dataGridView1.Rows[rc].Cells[3].Value;
                select_kaisainai = (string)dataGridView1.Rows[rc].Cells[4].Value;
                select_yotei1_flg = (string)dataGridView1.Rows[rc].Cells[5].Value;

                try
                {
                    select_yotei1_hm = Convert.ToDateTime(dataGridView1.Rows[rc].Cells[6].Value);
                }
                catch
                {
                    select_yotei1_hm = System.DateTime.Today;
                }
                select_yotei1_ymd = select_yotei1_hm.ToString("yyyy/MM/dd");

                select_yotei1_hm_from = (string)dataGridView1.Rows[rc].Cells[7].Value;
                select_yotei1_hm_to = (string)dataGridView1.Rows[rc].Cells[8].Value;
                select_basho = (string)dataGridView1.Rows[rc].Cells[9].Value;
                select_url = (string)dataGridView1.Rows[rc].Cells[10].Value;
                select_syusai = (string)dataGridView1.Rows[rc].Cells[11].Value;
                select_tel = (string)dataGridView1.Rows[rc].Cells[12].Value;
                select_mail = (string)dataGridView1.Rows[rc].Cells[13].Value;
                select_memo = (string)dataGridView1.Rows[rc].Cells[14].Value;

                //---------------------------------------------------

                select = 1;


            }
            if (select == 1)
            {
                //選択情報の表示
                Almenix_Bord Almenix_Bord = new Almenix_Bord(select_gcode, select_gname, select_kaisai, select_kaisainai,
                                                    select_yotei1_flg, select_yotei1_ymd, select_yotei1_hm_from, select_yotei1_hm_to,
                                                    select_basho, select_syusai, select_mail, select_memo);
                // The board form receives twelve values, from columns 0, 1, 3 to 9, 11, 13 and 14.
                Almenix_Bord.ShowDialog(this);
            }
            else
            {
                MessageBox.Show("データが選択されていません。", "確認表示");
            }

        }
        //メール送信
        private void button05_Click(object sender, EventArgs e)
        {
            select_gname = "";
            System.DateTime select_yotei1_hm;
            int rc;
            int select = 0;
            foreach (DataGridViewCell c in this.dataGridView1.SelectedCells)
            {
                selected_col = c.ColumnIndex;
                rc = c.RowIndex;
                selected_row = c.RowIndex;
                select_flg = 1;
                select_gcode = (string)dataGridView1.Rows[rc].Cells[0].Value;
                select_gname = (string)dataGridView1.Rows[rc].Cells[1].Value;
                select_gryaku = (string)dataGridView1.Rows[rc].Cells[2].Value;
                select_kaisai = (string)dataGridView1.Rows[rc].Cells[3].Value;
                select_kaisainai = (string)dataGridView1.Rows[rc].Cells[4].Value;
                select_yotei1_flg = (string)dataGridView1.Rows[rc].Cells[5].Value;

                try
                {
                    select_yotei1_hm = Convert.ToDateTime(dataGridView1.Rows[rc].Cells[6].Value);
                }
                catch
                {
                    select_yotei1_hm = System.DateTime.Today;
                }
                select_yotei1_ymd = select_yotei1_hm.ToString("yyyy/MM/dd");

                select_yotei1_hm_from = (string)dataGridView1.Rows[rc].Cells[7].Value;
                select_yotei1_hm_to = (string)dataGridView1.Rows[rc].Cells[8].Value;
                select_basho = (string)dataGridView1.Rows[rc].Cells[9].Value;
                select_url = (string)dataGridView1.Rows[rc].Cells[10].Value;
                select_syusai = (string)dataGridView1.Rows[rc].Cells[11].Value;
                select_tel = (string)dataGridView1.Rows[rc].Cells[12].Value;
                select_mail = (string)dataGridView1.Rows[rc].Cells[13].Value;
                select_memo = (string)dataGridView1.Rows[rc].Cells[14].Value;

                //---------------------------------------------------

                select = 1;


            }
            if (select == 1)
            {

                try
                {
                    // An empty mail cell leaves select_mail null, so Trim throws; the catch then
                    // shows the launch error and nothing starts.
                    string toadr = select_mail;

                    if (toadr.Trim() == "")
                    {
                        // A blank address is replaced by a fixed fallback, so the address argument
                        // is still present and the later arguments keep their positions.
                        toadr = "xxx@xxx";
                    }

                    string[,] personal_list = new string[100, 2];

                    //カレントディレクトリを取得
                    string currentdir = System.IO.Directory.GetCurrentDirectory();
                    //まず　宛先情報作成
                    string r_list = (currentdir + FILEDIR + "\\" + select_gcode + ".txt");

                    //リスト作成
                    sub_lib sublib = new sub_lib();
                    // r_list is built from the group code: code G01 under working directory C:\app
                    // gives C:\app\files\G01.txt. It is passed to sub_make_list together with the
                    // 100-by-2 array by ref.
                    sublib.sub_make_list(r_list, 0, ref personal_list, 0, 10);

                    process1.StartInfo.FileName = MAIL_EXEFILE;

                    // A plain assignment rather than += clears whatever argument line the reused
                    // component kept from earlier clicks before the remaining values are appended.
                    process1.StartInfo.Arguments = "YOUR_LAUNCH_AUTH_TOKEN";

                    // Argument order is the leading token, then the address, group code, sender
                    // name, subject line and letter file, each passed through fnc_quote.
                    process1.StartInfo.Arguments += " " + fnc_quote(toadr);
                    process1.StartInfo.Arguments += " " + fnc_quote(select_gcode);

                    // An empty or null organiser falls back to the group name, and this also
                    // rewrites the select_syusai field itself.
                    if (select_syusai == "" || select_syusai == null)
                    {
                        select_syusai = select_gname;
                    }
                    process1.StartInfo.Arguments += " " + fnc_quote(select_syusai);
                    // The subject is the group name inside 【】 followed by からのお知らせ; group ABC gives
                    // 【ABCからのお知らせ】.
                    process1.StartInfo.Arguments += " " + fnc_quote("【" + select_gname + "からのお知らせ】");


                    // Quoted like the others, so the backslash and any spaces reach the mail program intact.
                    string str_letter = ".\\Almenix_letter.tom";

                    process1.StartInfo.Arguments += " " + fnc_quote(str_letter);

                    // Start does not wait for the mail program to finish; a missing executable
                    // throws here and is reported by the catch below.
                    process1.Start();

                }
                catch
                {
                    MessageBox.Show("プログラム起動エラー。\n動作環境をご確認ください。","エラー通知");
                }

            }
            else
            {
                MessageBox.Show("データが選択されていません。", "確認表示");
            }
        }

        //起動引数を1項目として引用符で囲む
        private static string fnc_quote(string s)
        {
            // Null is treated as an empty argument and becomes an empty pair of quotes.
            if (s == null)
            {
                s = "";
            }
            // Double quotes are removed, not escaped, so no value can close the quoted span early:
            // a"b becomes ab.
            s = s.Replace("\"", "");
            // bs counts the trailing backslashes: C:\dir\ trims to C:\dir, so bs is 1.
            int bs = s.Length - s.TrimEnd('\\').Length;
            // Trailing backslashes are doubled so that the closing quote still counts as a quote
            // under the usual Windows argument rules: C:\dir\ becomes "C:\dir\\" and is read back
            // as C:\dir\. Backslashes elsewhere stay single, because they are taken literally when
            // no quote follows them.
            return "\"" + s + new string('\\', bs) + "\"";
        }



    }
}
