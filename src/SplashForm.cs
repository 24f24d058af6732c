using System.Windows.Forms;

namespace NORLANIA
{
    public partial class SplashForm : Form
    {
    }
}
