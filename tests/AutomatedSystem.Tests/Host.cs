using System.Linq;
using System.Windows.Forms;
using Talrelor.ACQUITY;

namespace BSM.ConsoleTests
{
    static partial class Host
    {
        /// <summary>
        /// The control of type T in the system view, opened by the top form's System button.
        /// </summary>
        public static T SystemView<T>() where T : Control
        {
            Descendants(TopForm()).OfType<Button>().First(b => b.Text == "System").PerformClick();
            return Descendants(Window.MdiChildren.Single(f => f.Text == "System")).OfType<T>().Single();
        }
    }
}
