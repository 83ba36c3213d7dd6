// SKELETON: to be written (open issue).
namespace ZalleVik
{
    using System.Windows.Forms;

    public class Almenix_Member : Form
    {
        public Almenix_Member(string gcode, string gname, int rc)
        {
        }
    }
}
