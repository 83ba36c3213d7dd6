// SKELETON: to be written (open issue).
namespace ZalleVik
{
    using System.Windows.Forms;

    public class ZalleVikSet : Form
    {
        public ZalleVikSet(int mode, string[] buff, int rc)
        {
        }
    }
}
