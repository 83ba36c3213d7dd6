// SKELETON: to be written (open issue).
namespace ZalleVik
{
    using System.Windows.Forms;

    public class ZalleVikInfo : Form
    {
        public ZalleVikInfo(string[] buff)
        {
        }
    }
}
