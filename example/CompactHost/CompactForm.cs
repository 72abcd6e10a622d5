/*
 * Hosts one instrument page in a window. The left column holds buttons built from the page's main
 * menu item and its children, and the right panel shows whatever control the page raises through
 * ControlChange. Choosing a child calls PerformSelect. If that child IsBaseMenu and has a
 * MenuDisplay, the display takes over the menu column until its Done event rebuilds the buttons. A
 * one-second timer re-asks every child's IsEnabled against PageControlInstance, so the buttons
 * follow the instrument's state.
 */
using System.Windows.Forms;
using Talrelor.ACQUITY.CompactUtilities;

namespace CompactHost
{
    /// <summary>
    /// The compact console's window: the instrument's menu on the left, the control it shows on
    /// the right. An item with an accept panel replaces the menu until it is accepted or cancelled.
    /// </summary>
    public class CompactForm : Form
    {
        readonly InstrumentPageInterface page;
        readonly FlowLayoutPanel menu = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 170, FlowDirection = FlowDirection.TopDown };
        readonly Panel view = new Panel { Dock = DockStyle.Fill };
        readonly Timer refresh = new Timer { Interval = 1000, Enabled = true };

        public CompactForm(InstrumentPageInterface page)
        {
            this.page = page;
            Text = page.MainMenuItem.MenuInfo;
            ClientSize = new System.Drawing.Size(600, 220);
            // The view is added before the menu because WinForms docks the last-added control
            // first. The menu therefore takes its left strip and the filled view gets what
            // remains.
            Controls.Add(view);
            Controls.Add(menu);
            page.ControlChange += (sender, control) => ShowControl(control);
            foreach (BaseMenuItem item in page.MainMenuItem.MenuItems)
                if (item.MenuDisplay != null)
                    item.MenuDisplay.Done += delegate { ShowMenu(); };
            refresh.Tick += delegate { EnableItems(); };
            ShowMenu();
        }

        public void ShowMenu()
        {
            page.MainMenuItem.PerformClick();
            ShowControl(page.MainMenuItem.MainControl);
            menu.Controls.Clear();
            AddButton(page.MainMenuItem).Click += delegate { ShowMenu(); };
            foreach (BaseMenuItem item in page.MainMenuItem.MenuItems)
            {
                // A local copy gives each Click handler its own item.
                BaseMenuItem i = item;
                AddButton(i).Click += delegate { Choose(i); };
            }
            EnableItems();
        }

        Button AddButton(BaseMenuItem item)
        {
            Button b = new Button { Text = item.Text, Tag = item, Width = 160, Height = 30 };
            menu.Controls.Add(b);
            return b;
        }

        void EnableItems()
        {
            foreach (Control b in menu.Controls)
                if (b.Tag != page.MainMenuItem && b.Tag is BaseMenuItem)
                    b.Enabled = ((BaseMenuItem)b.Tag).IsEnabled(page.PageControlInstance);
        }

        void Choose(BaseMenuItem item)
        {
            item.PerformSelect();
            if (item.IsBaseMenu && item.MenuDisplay != null)
            {
                menu.Controls.Clear();
                menu.Controls.Add(item.MenuDisplay);
            }
            else
                ShowMenu();
        }

        void ShowControl(Control control)
        {
            // Returning early avoids removing and re-adding a control that is already shown.
            if (view.Controls.Contains(control))
                return;
            view.Controls.Clear();
            view.Controls.Add(control);
        }
    }
}
