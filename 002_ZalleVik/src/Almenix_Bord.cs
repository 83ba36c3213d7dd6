// SKELETON: to be written (open issue).
namespace ZalleVik
{
    using System.Windows.Forms;

    public class Almenix_Bord : Form
    {
        public Almenix_Bord(string gcode, string gname, string kaisai, string kaisainai, string yotei1_flg, string yotei1_ymd, string hm_from, string hm_to, string basho, string syusai, string mail, string memo)
        {
        }
    }
}
