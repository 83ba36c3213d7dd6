// SKELETON: to be written (open issue).
namespace ZalleVik
{
    using System.Windows.Forms;

    public class ZalleVikdata_Del : Form
    {
        public ZalleVikdata_Del(int rc)
        {
        }
    }
}
