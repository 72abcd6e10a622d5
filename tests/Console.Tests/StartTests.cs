/*
 * Checks the pages and controls the plug-in gives the host window. Selecting the pump's navigator
 * node and its two child nodes makes the top form, the schematic page and the performance page
 * active in turn. A top form built for a pump named by its type alone, with a short firmware
 * version in the registry, must still get its menu and tool bar. AssertMenuAndToolBarShown checks
 * the same things on every page.
 */
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Menus;
using Microsoft.Win32;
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
            // The pump's node is found by the form manager's node name; it has exactly two child
            // pages, and the system tool bar has Play and Stop.
            TreeNode top = window.Navigator.Nodes.Cast<TreeNode>().Single(n => n.Name == Host.FormManager.TopFormNodeName);
            Assert.Equal(2, top.Nodes.Count);
            Assert.True(window.SystemToolBar.Contains(ConsoleToolBar.ToolButton.Play) && window.SystemToolBar.Contains(ConsoleToolBar.ToolButton.Stop));

            // Selecting a navigator node makes its page the active MDI child, and each page is
            // checked in turn.
            window.Navigator.SelectedNode = top.Nodes[0];
            Host.WaitFor(() => window.ActiveMdiChild is CoreBSMSchematicForm);
            AssertMenuAndToolBarShown(window.ActiveMdiChild);
            window.Navigator.SelectedNode = top.Nodes[1];
            Host.WaitFor(() => window.ActiveMdiChild is BSMPerformanceForm);
            AssertMenuAndToolBarShown(window.ActiveMdiChild);
            window.Navigator.SelectedNode = top;
            Host.WaitFor(() => window.ActiveMdiChild is BinarySolventManagerTopForm);
            AssertMenuAndToolBarShown(window.ActiveMdiChild);
        }

        [Fact]
        public void TopFormOfAPumpWithAShortFirmwareVersionHasItsMenuAndToolBar()
        {
            // A pump named by its type alone, which the console's form manager for that type serves.
            string id = Host.PumpId.Substring(0, Host.PumpId.IndexOf('#'));
            // Reading Host.Window makes the host window exist before the form is built on its own.
            Assert.NotNull(Host.Window);
            // Writes a FirmwareVersion of "2.0" under the configuration key of that id in the
            // local machine registry.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Talrelor\Instruments\" + id + @"\Configurations\" + id))
                key.SetValue("FirmwareVersion", "2.0");
            using (BinarySolventManagerTopForm form = new BinarySolventManagerTopForm(new RemoteBSM(null, id)))
                AssertMenuAndToolBarShown(form);
        }

        /// <summary>The page's menu bar carries the plug-in's menus, and no other control covers it or the tool bar.</summary>
        static void AssertMenuAndToolBarShown(Form page)
        {
            MenuControl menu = page.Controls.OfType<MenuControl>().Single();
            // The menu items must be exactly these five, in this order.
            Assert.Equal(new[] { "Control", "Configure", "Maintain", "Troubleshoot", "Help" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            ConsoleToolBar bar = page.Controls.OfType<ConsoleToolBar>().Single();
            // Every visible control other than the menu and tool bar must have bounds that overlap
            // neither of them.
            foreach (Control c in page.Controls.Cast<Control>().Where(c => c.Visible && c != menu && c != bar))
                Assert.False(c.Bounds.IntersectsWith(menu.Bounds) || c.Bounds.IntersectsWith(bar.Bounds), c.Name + " covers the menu or tool bar");
        }
    }
}
