/*
 * Helper routines for a mail-sending tool that keep their results in static fields of
 * BrabeVia_main instead of returning them. sub_info_get and sub_option_get fill the account and
 * option fields from XML files in the working directory. sub_mail_send then reads those fields,
 * plus the To, title and body fields, to send one message over SMTP, so it depends on the loaders
 * having run first. Once sending starts inside its try block, success or failure is written
 * through sub_mail_send_history to the file named by BrabeVia_main.LOG_FILE. The remaining members
 * format a weekday, load two CSV columns into an array and append debug lines.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Net.Mail;
using System.Net;

namespace BrabeVia
{
    class Almenix_Lib
    {
        //------------------------------
        // コンストラクタ
        //------------------------------
        public Almenix_Lib()
		{
            
        }
        //------------------------------
        //  基本情報ファイル取得
        //------------------------------
        public int sub_info_get(){

            // Returns 0 when the file loads and parses and 1 on any exception. The fields are
            // cleared first, so if no record has id 119 they end up empty while the result is
            // still 0.
            int ret = 0;
            BrabeVia_main.UG_SetID = "";
            BrabeVia_main.UG_Name = "";
            BrabeVia_main.UG_MailServer = "";
            BrabeVia_main.UG_SMTPServer = "";
            BrabeVia_main.UG_SMTPAUTH = ""; 
            BrabeVia_main.UG_SMTPPort = "";
            BrabeVia_main.UG_POP3Port = "";
            BrabeVia_main.UG_LeaveServer = "";
            BrabeVia_main.UG_UserID = "";
            BrabeVia_main.UG_PassWd = "";
            BrabeVia_main.UG_YourName = "";
            BrabeVia_main.UG_MailAddress = "";
                
            try{
                XElement xdoc = XElement.Load("eLt_info.xml");
                // Selects child records whose id parses to 119. A record with a missing or
                // non-numeric id throws, and the whole load returns 1. If several records match,
                // the last one's values win, and fields set before a failing element keep their
                // values.
                var person = from p in xdoc.Elements() where int.Parse(p.Element("id").Value) == 119 select p;
                foreach (var p in person) {
                    BrabeVia_main.UG_SetID = p.Element("SetID").Value;
                    BrabeVia_main.UG_Name = p.Element("Name").Value;
                    BrabeVia_main.UG_MailServer = p.Element("MailServer").Value;
                    BrabeVia_main.UG_SMTPServer = p.Element("SMTPServer").Value;
                    BrabeVia_main.UG_SMTPAUTH = p.Element("SMTPAUTH").Value;
                    BrabeVia_main.UG_SMTPPort = p.Element("SMTPPort").Value;
                    BrabeVia_main.UG_POP3Port = p.Element("POP3Port").Value;
                    BrabeVia_main.UG_LeaveServer = p.Element("LeaveServer").Value;
                    BrabeVia_main.UG_UserID = p.Element("UserID").Value;
                    // The password comes from application settings, not from the XML record.
                    BrabeVia_main.UG_PassWd = Properties.Settings.Default.mail_password;
                    BrabeVia_main.UG_YourName = p.Element("YourName").Value;
                    BrabeVia_main.UG_MailAddress = p.Element("MailAddress").Value;
                }
            }catch (Exception){
                ret = 1;
            }

            return ret;
        }
        //------------------------------
        //  VCFファイル取得
        //------------------------------
        public int sub_sendaddress_get(){
            
            int ret = 0;

            return ret;
        }
        //------------------------------
        //  子テーブルファイル取得
        //------------------------------
        public int sub_option_get(){

            int ret = 0;
            // UG_ReplyTo is not cleared with the others, so it keeps its previous value when no
            // record with id 110 exists.
            BrabeVia_main.UG_Signature = "";
            BrabeVia_main.UG_CC = "";
            BrabeVia_main.UG_BCC = "";
            BrabeVia_main.UG_BCC_ORG = "";
            
            try{
                XElement xdoc = XElement.Load("eLt_option.xml");
                // Errors inside the records are swallowed by this inner catch, so ret stays 0 even
                // for a malformed record. Only a failure to load the file gives 1.
                try{
                    var user = from person in xdoc.Elements() where int.Parse(person.Element("id").Value) == 110 select person;
                    foreach (var p in user){
                        BrabeVia_main.UG_Signature = p.Element("Signature").Value;
                        // XML parsing hands text over with LF line breaks, and these are widened
                        // to CRLF for the mail body.
                        BrabeVia_main.UG_Signature = BrabeVia_main.UG_Signature.Replace("\n", "\r\n");
                        BrabeVia_main.UG_CC = p.Element("Cc").Value;
                        BrabeVia_main.UG_BCC = p.Element("Bcc").Value;
                        // UG_BCC_ORG keeps the Bcc value as read, separately from UG_BCC.
                        BrabeVia_main.UG_BCC_ORG = p.Element("Bcc").Value;
                        BrabeVia_main.UG_ReplyTo = p.Element("ReplyTo").Value;
                    }
                }catch {
                }
            }catch (Exception){
                ret = 1;
            }

            return ret;
        }         
        //------------------------------
        // 曜日取得
        //------------------------------
        public string sub_week_get(DateTime dt){

            string edit_week = "";
            DayOfWeek week = dt.DayOfWeek;

            // Maps the day to a parenthesized Japanese weekday label; for example, a Sunday date
            // gives "(日)". The default case only applies to values outside the seven enum members.
            switch (week) 
            { 
                case DayOfWeek.Sunday: 
                    edit_week = "(日)"; 
                    break; 
                case DayOfWeek.Monday: 
                    edit_week = "(月)";
                    break; 
                case DayOfWeek.Tuesday: 
                    edit_week = "(火)";
                    break; 
                case DayOfWeek.Wednesday: 
                    edit_week = "(水)";
                    break; 
                case DayOfWeek.Thursday: 
                    edit_week = "(木)";
                    break; 
                case DayOfWeek.Friday: 
                    edit_week = "(金)";
                    break; 
                case DayOfWeek.Saturday: 
                    edit_week = "(土)";
                    break;
                default:
                    edit_week = "";
                    break;
           }
           return edit_week;
        }
        //------------------------------
        // メール送信
        //------------------------------
        public int sub_mail_send(){

            // Returns 0 after a successful send and 1 when building or sending the message throws,
            // in which case the error is logged. It returns 2 without contacting any server when
            // To, the sender address or the body is empty.
            int ret = 0;

            int ix2;

            // The port string is converted before the try block, so a non-numeric port reaches the
            // caller as an exception rather than as return code 1.
            if (BrabeVia_main.UG_TO != "" && BrabeVia_main.UG_MailAddress != "" && BrabeVia_main.UG_HONBUN != ""){
                // SMTP
                SmtpClient sc = new SmtpClient(BrabeVia_main.UG_SMTPServer, System.Convert.ToInt32(BrabeVia_main.UG_SMTPPort));
                sc.Credentials = new NetworkCredential(BrabeVia_main.UG_UserID, BrabeVia_main.UG_PassWd);
                sc.EnableSsl = true;
                //MailMessage("From", "To", "Subject", "本文")
                using (MailMessage mail = new MailMessage(BrabeVia_main.UG_MailAddress, BrabeVia_main.UG_TO, BrabeVia_main.UG_MAIL_TITLE, BrabeVia_main.UG_HONBUN)){
                    // MailMessage takes UG_TO as a comma-separated list, so the To split below
                    // only feeds the history log.
                    try{
                        // 送信失敗履歴情報
                        string[] ws_to = (BrabeVia_main.UG_TO.Split(','));
                        string[] ws_cc = (BrabeVia_main.UG_CC.Split(','));

                        //Cc設定
                        if (BrabeVia_main.UG_CC != "" && BrabeVia_main.UG_CC != null)
                        {
                            BrabeVia_main.UG_CCWK = BrabeVia_main.UG_CC;
                            // Adds CC addresses in order and stops at the first blank entry; for
                            // example, "a@x,,b@x" adds only a@x. An invalid address makes
                            // MailAddress throw, which lands in the failure branch.
                            for (ix2 = 0; ix2 < ws_cc.Length; ix2++){
                                if (ws_cc[ix2] == null || ws_cc[ix2].Trim() == ""){
                                    break;
                                }

                                mail.CC.Add(new MailAddress(ws_cc[ix2].Trim()));
                            }
                        }

                        //Bcc設定
                        string[] wsp_bcc = (BrabeVia_main.UG_BCC.Split(','));
                        // Bcc follows the same rule as Cc: addresses are taken up to the first
                        // blank entry.
                        if (BrabeVia_main.UG_BCC != "" && BrabeVia_main.UG_BCC != null){
                            BrabeVia_main.UG_BCCWK = BrabeVia_main.UG_BCC;
                            for (ix2 = 0; ix2 < wsp_bcc.Length; ix2++)
                            {
                                if (wsp_bcc[ix2] == null || wsp_bcc[ix2].Trim() == ""){
                                    break;
                                }
                                mail.Bcc.Add(new MailAddress(wsp_bcc[ix2].Trim()));
                            }
                        }

                        sc.Send(mail);

                        //送信成功履歴
                        sub_mail_send_history(BrabeVia_main.LOG_FILE, BrabeVia_main.UG_MAIL_SENDER, ws_to, ws_cc, wsp_bcc, BrabeVia_main.UG_MAIL_TITLE, "");

                    }catch (Exception e){

                        //送信失敗履歴
                        string[] ws_to = new string[2];
                        string[] ws_cc = new string[2];

                        // For the failure entry, the To array carries a marker and the exception
                        // text. The CC array holds two nulls and is passed as both Cc and Bcc, so
                        // the history writes no Cc or Bcc lines.
                        ws_to[0] = "send error";
                        ws_to[1] = e.ToString();
                        sub_mail_send_history(BrabeVia_main.LOG_FILE, BrabeVia_main.UG_MAIL_SENDER, ws_to, ws_cc, ws_cc, BrabeVia_main.UG_MAIL_TITLE, "");

                        ret = 1;
                    }
                }
                // Runs after the using block has disposed the message, on both the success and the
                // failure path.
                sc.Dispose();
            }else{
                ret = 2;
                return ret;
            }
            return ret;
        }

        //------------------------------
        // 送信先リスト作成
        //------------------------------
        public int sub_make_list(string fp, int headsu, ref string[,] data, int ix1, int ix2){

            // Returns the number of rows stored, or -1 when the file cannot be opened. Each line
            // is split on commas, and columns ix1 and ix2 go into data[row,0] and data[row,1]; for
            // example, line "a,b,c" with ix1=2 and ix2=0 stores "c" and "a".
            int ret = 0;
            int ix=0;
            string buf = "";

            try{
                StreamReader sr = new System.IO.StreamReader(fp, System.Text.Encoding.Default);

                // End of file is detected through the exception: ReadLine returns null, Split
                // throws, and the catch breaks out. Lines with too few columns throw an index
                // error and are skipped without advancing ix. Once data runs out of rows, further
                // lines are skipped the same way.
                do{
                    try {
                        buf = sr.ReadLine();
                        string[] ws = buf.Split(',');
                        data[ix, 0] = ws[ix1];
                        data[ix, 1] = ws[ix2];
                        ix++;
                    }catch {
                        // 列の足りない行は読み飛ばす(ファイルの終わりで終了)
                        if (buf == null) break;
                    }
                } while (!(buf == null));
                sr.Close();
                ret = ix;

            }catch {
                ret = -1;
            }
            return ret;
        }
        //------------------------------
        // デバッグログ出力
        // 引数1：出力ファイルパス
        // 引数2：ヘッド
        // 引数3：出力内容
        //------------------------------
        public void sub_debug_log(string fp, string head, string dt)
        {
            try{
                 // Appends one line of the form "timestamp (head) --- text" in Shift_JIS, creating
                 // the file if needed. Any write error is ignored.
                 System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

                 StreamWriter sw = new StreamWriter(fp, true, enc);
                 DateTime ws_newDate = DateTime.Now;
                 sw.WriteLine(ws_newDate.ToString("yyyy/MM/dd HH:mm:ss") + " (" + head + ") --- " + dt);
                 sw.Close();

            }catch {
            }
        }
        //------------------------------
        //  送信履歴出力
        // fp   : ファイルパス
        // from : 送信元アドレス
        // to   : 送信先　Toアドレス配列
        // cc   : 送信先　CCアドレス配列
        // bcc  : 送信先　BCCアドレス配列
        // title: タイトル
        // dt 　: 本文 今は残してある（今後のため）
        //------------------------------
        public void sub_mail_send_history(string fp , string from, string[] to_adr, string[] cc_adr, string[] bcc_adr, string title, string dt)
        {

            try
            {

                long file_size;
                //          '------------------------------
                //          '送信履歴ファイルサイズチェック
                //          '------------------------------
                try
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(fp);
                    file_size = fi.Length;
                }
                catch
                {
                    // A missing file makes FileInfo.Length throw, so it counts as size 0 and is
                    // then created in append mode.
                    file_size = 0;
                }

                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

                StreamWriter sw;

                // Below 1048576 bytes (1 MiB) the history is appended. At or above that size the
                // file is overwritten, so the log restarts with this entry instead of growing.
                if (file_size < 1048576) {

                    sw = new StreamWriter(fp, true, enc);
                
                } else {
                    sw = new StreamWriter(fp, false, enc);
                }

                string wk;

                DateTime ws_newDate = DateTime.Now;

                // The header line holds the timestamp, the sender passed as from, and the title.
                wk = ws_newDate.ToString("yyyy/MM/dd HH:mm:ss") + " (" + from + ") --- " + title;
                sw.WriteLine(wk);

                // Each address list is written up to its first empty or null entry, so the empty
                // tail that a split leaves (for example, from "a@x,") is not logged. Any exception
                // while writing is swallowed by the outer catch.
                for (int ix2 = 0; ix2 < to_adr.Length; ix2++){
                    
                    if (to_adr[ix2] == "" || to_adr[ix2] == null) {
                        break;
                    }

                    wk = ws_newDate.ToString("                 To:") + " " + to_adr[ix2];
                    sw.WriteLine(wk);
                }
                
                for (int ix2 = 0; ix2 < cc_adr.Length; ix2++){
                    
                    if (cc_adr[ix2] == "" || cc_adr[ix2] == null) {
                        break;
                    }
                    wk = ws_newDate.ToString("                 Cc:") + " " + cc_adr[ix2];
                    sw.WriteLine(wk);
                }

                for (int ix2 = 0; ix2 < bcc_adr.Length; ix2++){
                    
                    if (bcc_adr[ix2] == "" || bcc_adr[ix2] == null) {
                        break;
                    }
                    wk = ws_newDate.ToString("                Bcc:") + " " + bcc_adr[ix2];
                    sw.WriteLine(wk);
                }

                sw.Close();


            }
            catch
            {
            }
            }
        }
}
