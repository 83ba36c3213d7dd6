// SKELETON: to be written (open issue).
namespace BrabeVia
{
    using System.Windows.Forms;

    public class BrabeVia_main : Form
    {
        public static string UG_PRM_MAIL_SENDER, UG_PRM_MAIL_GCODE, UG_PRM_MAIL_GNAME, UG_PRM_MAIL_TITLE, UG_PRM_MAIL_WORDSFP;
        public static string UG_SetID, UG_Name, UG_MailServer, UG_SMTPServer, UG_SMTPAUTH, UG_SMTPPort, UG_POP3Port, UG_LeaveServer, UG_UserID, UG_PassWd, UG_YourName, UG_MailAddress;
        public static string UG_Signature, UG_CC, UG_BCC, UG_BCC_ORG, UG_ReplyTo, UG_TO, UG_HONBUN, UG_MAIL_TITLE, UG_CCWK, UG_BCCWK, UG_MAIL_SENDER;
        public static string LOG_FILE = "eLt_history.txt";
    }
}
