using System.Linq;
using System.Windows.Forms;
using Talrelor.ACQUITY;
using Xunit;
using MainForm = ConsoleHost.MainForm;

namespace BSM.ConsoleTests
{
    public class StartTests
    {
        [Fact]
        public void NavigatorNodeOpensTheTopFormSchematicAndPerformancePages()
        {
            MainForm window = Host.Window;
            TreeNode top = window.Navigator.Nodes.Cast<TreeNode>().Single(n => n.Name == Host.FormManager.TopFormNodeName);
            Assert.Equal(2, top.Nodes.Count);

            window.Navigator.SelectedNode = top.Nodes[0];
            Host.WaitFor(() => window.ActiveMdiChild is CoreBSMSchematicForm);
            window.Navigator.SelectedNode = top.Nodes[1];
            Host.WaitFor(() => window.ActiveMdiChild is BSMPerformanceForm);
            window.Navigator.SelectedNode = top;
            Host.WaitFor(() => window.ActiveMdiChild is BinarySolventManagerTopForm);
        }
    }
}
