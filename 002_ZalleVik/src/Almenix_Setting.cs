// SKELETON: to be written (open issue).
namespace ZalleVik
{
    using System.Windows.Forms;

    public class Almenix_Setting : Form
    {
        public Almenix_Setting()
        {
        }
    }
}
