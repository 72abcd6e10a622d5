using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY;

namespace ConsoleHost
{
    /// <summary>
    /// The console's main window: the navigator tree, the system menu and tool bar, and the
    /// plug-in's pages in the MDI area. It calls the form managers as the console does.
    /// </summary>
    public class MainForm : Form, IParentForm
    {
        public readonly ConsoleTreeView Navigator = new ConsoleTreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
        public readonly SystemToolBar SystemToolBar = new SystemToolBar { Dock = DockStyle.Top };
        public readonly MenuControl SystemMenu = Globals.CreateMenu();
        public readonly List<IFormManager> FormManagers = new List<IFormManager>();
        readonly Timer timer = new Timer { Interval = 1000 };
        Form systemForm;
        // The status and counter controls the system view shows: updated on the timer.
        readonly List<Action> systemUpdates = new List<Action>();

        public MainForm(RemoteCoreBSM pump, bool automated)
        {
            Text = "Console";
            IsMdiContainer = true;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            SystemMenu.Dock = DockStyle.Top;
            SystemMenu.MenuCommands.Add(new MenuCommand("System"));
            Controls.AddRange(new Control[] { Navigator, SystemToolBar, SystemMenu });

            BSMFormManager main = automated ? new DallenorBSMFormManagerAMT() : new BSMFormManager();
            InitializeResources(main.GetType().Assembly);
            Add(main, pump.Name);
            foreach (string name in main.AdditionalForms ?? new string[0])
                Add(AdditionalFormManager(main, name), name);
            Globals.AddHelpMenu(SystemMenu);
            main.ShowForm(main.TopFormNodeName);

            timer.Tick += delegate
            {
                foreach (IFormManager manager in FormManagers)
                    manager.UpdateSystemGui();
                if (systemForm != null && !systemForm.IsDisposed)
                    systemUpdates.ForEach(update => update());
            };
            timer.Start();
        }

        /// <summary>
        /// Loads a plug-in's resources: each class marked [InitializeResources] is initialized
        /// with the plug-in's assembly.
        /// </summary>
        static void InitializeResources(Assembly plugIn)
        {
            foreach (Type type in plugIn.GetTypes().Where(t => t.IsDefined(typeof(InitializeResourcesAttribute), false)))
                type.GetMethod("Initialize", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { plugIn });
        }

        /// <summary>
        /// The plug-in's form manager for one of the additional forms a form manager names: the
        /// class named after it, e.g. BottleFormManager for "Bottles".
        /// </summary>
        static IFormManager AdditionalFormManager(IFormManager main, string name)
        {
            Type type = main.GetType().Assembly.GetTypes().First(t => typeof(IFormManager).IsAssignableFrom(t) && t.Name == name.TrimEnd('s') + "FormManager");
            return (IFormManager)Activator.CreateInstance(type, true);
        }

        void Add(IFormManager manager, string instrumentId)
        {
            manager.Initialize(instrumentId, this, ShowSystem, ShowPage);
            manager.RegisterCallbacks(Navigator);
            TreeNode node = manager.GetSubSystemNavigatorNode(instrumentId);
            if (node != null)
                Navigator.Nodes.Add(node);
            Globals.TopFormList[string.IsNullOrEmpty(manager.TopFormNodeName) ? instrumentId : manager.TopFormNodeName] = manager;
            manager.LoadForms();
            manager.SetSystemToolBar(SystemToolBar);
            manager.SetSystemMenu(SystemMenu);
            FormManagers.Add(manager);
        }

        /// <summary>
        /// The system view: each instrument's picture, status and counters, and the control panel.
        /// </summary>
        void ShowSystem(object sender, EventArgs e)
        {
            if (systemForm == null || systemForm.IsDisposed)
            {
                systemForm = new Form { Text = "System", MdiParent = this, Dock = DockStyle.Fill, AutoScroll = true, FormBorderStyle = FormBorderStyle.None };
                systemUpdates.Clear();
                FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
                foreach (IFormManager manager in FormManagers)
                {
                    panel.Controls.Add(manager.Image);
                    if (manager is IAMTFlowModule)
                        panel.Controls.Add(new AMTFlowView(manager));
                    if (manager.Instrument == null)
                        continue;
                    UserControl status = manager.StatusControl;
                    systemUpdates.Add(((IStatusControl)status).UpdateControl);
                    panel.Controls.Add(status);
                    panel.Controls.Add(manager.ControlPanel);
                    foreach (ICounterControl counter in manager.CounterControls ?? new ICounterControl[0])
                    {
                        systemUpdates.Add(counter.UpdateControl);
                        panel.Controls.Add((Control)counter);
                    }
                    foreach (Control control in ((ILeakDetectors)manager).LeakDetControls ?? new LeakDetectorUserControl[0])
                        panel.Controls.Add(control);
                    foreach (Control control in ((ISolventTracking)manager).SolventCounterControls ?? new SolventTrackingUserControl[0])
                        panel.Controls.Add(control);
                }
                systemForm.Controls.Add(panel);
            }
            systemForm.Show();
            systemForm.BringToFront();
            ActivateFront();
            SetFormCaption("System");
        }

        /// <summary>
        /// Shows the page that the plug-in named in Globals.showPageParentNode/showPageForm.
        /// </summary>
        void ShowPage(object sender, EventArgs e)
        {
            Globals.FormManager manager;
            if (Globals.showPageParentNode != null && Globals.TopFormList.TryGetValue(Globals.showPageParentNode, out manager))
                ((IFormManager)manager).ShowForm(Globals.showPageForm ?? Globals.showPageParentNode);
        }

        public bool FreezePainting
        {
            set
            {
                if (value)
                    SuspendLayout();
                else
                {
                    ResumeLayout();
                    ActivateFront();
                }
            }
        }

        /// <summary>
        /// Makes the page a form manager brought to the front the active one, so that the page
        /// left behind gets Deactivate and the new one Activated (Mono's MDI raises them only
        /// when the child is activated from behind the active one).
        /// </summary>
        void ActivateFront()
        {
            Form front = MdiChildren.Where(f => f.Visible).OrderBy(f => f.Parent.Controls.GetChildIndex(f)).FirstOrDefault();
            Form active = ActiveControl as Form;
            if (front == null || front == active)
                return;
            if (active != null && active.Visible && active.IsMdiChild)
                active.BringToFront();
            ActivateMdiChild(front);
        }

        public void SetFormCaption(string caption)
        {
            Text = "Console - " + caption;
        }

        // The form managers dock their pages to fill the MDI area, which is the size they get.
        public void SetSchematicSize()
        {
        }
    }
}
