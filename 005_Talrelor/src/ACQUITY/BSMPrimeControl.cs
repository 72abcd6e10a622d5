using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
    public class BSMPrimeControl : UserControl
    {
    }
}
