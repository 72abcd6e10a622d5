using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;


using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Common;

using Talrelor.ACQUITY.AMTUtilities;
using Talrelor.ACQUITY.Remote;
using static Talrelor.ACQUITY.Remote.ServerLibEnum;
using Talrelor.ACQUITY.Plot;
using Talrelor.ACQUITY.CounterControl;
using Talrelor.ACQUITY.LogWriter;
using Talrelor.ACQUITY.Utilities;
using AcquityUtils = Talrelor.ACQUITY.Utilities.Utilities;
using Talrelor.ACQUITY.CommonUI;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Form manager for one binary solvent manager instrument. It builds and shows the three
    /// navigator screens, adds flow, startup/shutdown and prime commands to the system menu and
    /// toolbars, and exposes status, counter, leak-detector and solvent-tracking controls.
    /// Diagnostic calls go to the remote instrument; each remote call catches and logs its own
    /// exceptions and returns false or does nothing.
    /// </summary>
    public class BSMFormManager : BSMFormManagerBase, IStartupShutdownFormManager, IStartupFormManager2, IFormManager2, IFormManager,
        ILeakDetectors, IConsoleArguments, IFormManagerEx, ISolventTracking, IFormManagerAMTPump, IBSMFormManagerCompatibility, IMaintenanceReport
    {
        protected BinarySolventManagerTopForm bsmTopForm = null;
        protected CoreBSMSchematicForm bsmSchematicForm = null;
        protected BSMPerformanceForm bsmPerformanceForm = null;

        /// <summary>
        /// Serial number of the binary solvent manager instrument.
        /// </summary>
        protected string serialNumber = String.Empty;

        /// <summary>
        /// Indicator, the long name adds the serial number to the name of the instrument.
        /// </summary>
        private bool useLongName = false;

        ICounterControl[] counterControls;
        protected IParentForm iParentForm = null;
        protected object syncObject = new object();
        protected Form parentForm = null;
        LeakDetectorUserControl[] leakDetControls;
        protected EventHandler showSystem = null;
        protected EventHandler showPage = null;

        const int leakDetCount = 1;
        SolventTrackingUserControl[] solventCounterControls;

        string interactiveNodeNameResource;
        string performanceNameResource;

        string bsmNameResource;
        string bsmLongNameResource;

        ArrayList systemToolBar = new ArrayList(5); // keep track of all the ToolBars that get created
        protected InstrumentImage instrumentImage = null;
        protected string instrumentId = "BSM";
        protected BSMPrimeControl bsmPrimeControl = null;
        protected UserControl bsmEquilControl = null; // Our control on the startup utility.
        private bool startupWashColumn = false;
        protected string consoleArgs = string.Empty;

        protected bool firstPass = true;

        ArrayList shutdownOptions = null;

        BSMFormManagerCompatibility compat = null;

        #region IFormManager Impl

        /// <summary>
        /// Initialize the form manager.
        /// </summary>
        /// <param name="instId">the instrument id</param>
        /// <param name="mdiParentForm">the form this form manager will put child forms inside of</param>
        /// <param name="showSystemHandler">callback for system button clicks</param>
        /// <param name="showPageHandler">callback for page button clicks</param>
        public void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler)
        {
            instrumentId = instId;
            parentForm = mdiParentForm;
            showSystem = showSystemHandler;
            showPage = showPageHandler;

            // The remote instrument must be resolved before the compatibility object is built,
            // because that object is handed this reference. If the lookup gives null, the
            // ProductName assignment below throws.
            iRemoteBSM = Globals.GetRemoteInstrument<CachedRemoteBSMAdapter>(instrumentId) as IRemoteBSM;
            compat = new BSMFormManagerCompatibility(this, instrumentId, iRemoteBSM);

            // This reads TopFormNodeName while useLongName is still at its default value of false.
            // The short name is therefore what gets pushed to the instrument, even if UseLongName
            // is set to true later.
            iRemoteBSM.ProductName = TopFormNodeName;

            SystemParameters.SetValue("IsNano", iRemoteBSM.IsNanoPump);

            // The serial number is whatever follows the first '#'. For example, "BSM#A123" gives
            // "A123". When there is no '#', or the '#' is the first character (n is 0),
            // serialNumber stays empty and the long name carries an empty serial.
            int n = instId.IndexOf("#");

            if (n > 0)
            {
                serialNumber = instId.Remove(0, n + 1);
            }
        }


        /// <summary>
        /// Register this form manager with the Navigator so that clicks to nodes we own
        /// come to us.
        /// </summary>
        public void RegisterCallbacks(ConsoleTreeView navigatorTree)
        {
            // Callback keys are built from the English resource strings. Node names therefore
            // match no matter what the UI language is, as long as GetSubSystemNavigatorNode also
            // names its nodes in English.
            using (new EnglishResourceContext())
            {
                navigatorTree.SetCallback(TopFormNodeName, new ConsoleTreeView.TreeViewDelegate(this.ShowBSMTopForm));

                // The key is a path, the top node name joined with '|' to the child name. It has
                // to match the Name values given to the nodes in GetSubSystemNavigatorNode.
                navigatorTree.SetCallback(TopFormNodeName + "|" + Resources.GetString("InteractiveDisplayName"),
                    new ConsoleTreeView.TreeViewDelegate(this.ShowBSMSchematicForm));

                navigatorTree.SetCallback(TopFormNodeName + "|" + Resources.GetString("PerformanceName"),
                    new ConsoleTreeView.TreeViewDelegate(this.ShowBSMPerformanceForm));
            }
        }

        /// <summary>
        /// Returns a TreeNode to display in the Navigator.
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public TreeNode GetSubSystemNavigatorNode(string configuration)
        {
            // The node texts are cached in the fields that ShowForm later compares against.
            // ShowForm can only match the schematic and performance pages after this method has
            // run at least once.
            interactiveNodeNameResource = interactiveNodeNameResource ?? Resources.GetString("InteractiveDisplayName");
            TreeNode iSchematic = new TreeNode(interactiveNodeNameResource);

            performanceNameResource = performanceNameResource ?? Resources.GetString("PerformanceName");
            TreeNode iPerformance = new TreeNode(performanceNameResource);

            TreeNode[] tSub = { iSchematic, iPerformance };
            TreeNode iTop = new TreeNode(TopFormNodeName, tSub);

            iTop.Tag = new NavigatorTag((IInstrumentBase2)Instrument, Identity.Info().GetCustomBool("RenameRoles"));

            // Display text stays localized, but Name is set from English resources so that it
            // lines up with the callback keys registered in RegisterCallbacks.
            using (new EnglishResourceContext())
            {
                iSchematic.Name = Resources.GetString("InteractiveDisplayName");
                iPerformance.Name = Resources.GetString("PerformanceName");
                iTop.Name = TopFormNodeName;
            }

            return iTop;
        }


        /// <summary>
        /// Load any forms that have not already been created.
        /// </summary>
        public virtual void LoadForms()
        {
            // The parent form is cast only on the first pass. The Show methods call LoadForms
            // before they use iParentForm, so it is always set by the time they need it.
            if (firstPass)
                iParentForm = (IParentForm)parentForm;

            // Need to lock from now on since we have a background thread too, and we don't want
            // to start creating child windows while the background thread is creating them too!!
            lock (syncObject)
            {
                // The top form
                if (bsmTopForm == null)
                {
                    // The top form is created first because the schematic and performance forms
                    // both take it as a constructor argument.
                    bsmTopForm = new BinarySolventManagerTopForm(iRemoteBSM);   // Create the top form.
                    bsmTopForm.MdiParent = parentForm;               // Make sure the top form knows who its parent is.
                    bsmTopForm.Dock = DockStyle.Fill;

                    bsmTopForm.toolbar.ToolButtonClick += showSystem;
                }

                if (bsmSchematicForm == null)
                {
                    bsmSchematicForm = new CoreBSMSchematicForm(iRemoteBSM, bsmTopForm);
                    bsmSchematicForm.MdiParent = parentForm;
                    bsmSchematicForm.Dock = DockStyle.Fill;

                    bsmSchematicForm.toolbar.ToolButtonClick += showSystem;
                    bsmSchematicForm.VistaAutosampler.Click += showPage;
                }

                if (bsmPerformanceForm == null)
                {
                    bsmPerformanceForm = new BSMPerformanceForm(iRemoteBSM, bsmTopForm);
                    bsmPerformanceForm.MdiParent = parentForm;
                    bsmPerformanceForm.Dock = DockStyle.Fill;

                    bsmPerformanceForm.toolbar.ToolButtonClick += showSystem;
                }
            }
            // This is set outside the lock. A second caller can still see firstPass as true and
            // cast the parent again, which repeats the same assignment.
            firstPass = false;
        }

        
        /// <summary>
        /// The BSM's root caption.
        /// </summary>
        public string TopFormNodeName
        {
            get
            {
                // The base name is resolved lazily and cached. The LeakDetControls getter also
                // fills this cache.
                bsmNameResource = bsmNameResource ?? Resources.GetString("BSMName");

                if (useLongName)
                {
                    // The long name is built once and cached. Changing serialNumber or useLongName
                    // after the first long-name call does not rebuild it.
                    if (bsmLongNameResource == null)
                    {
                        string format = Resources.GetString("SerialNumberFormat");
                        // SerialNumberFormat is expected to contain a {0} placeholder. The result
                        // is appended straight after the base name.
                        string sn = string.Format(format, serialNumber);
                        bsmLongNameResource = bsmNameResource + sn;
                    }

                    return bsmLongNameResource;
                }

                return bsmNameResource;
            }
        }


        /// <summary>
        /// Indicator, the long name adds the serial number to the name of the instrument.
        /// </summary>
        public bool UseLongName { set { useLongName = value; } }


        /// <summary>
        /// Show the form corresponding to the node name passed in.
        /// </summary>
        /// <param name="formName"></param>
        public void ShowForm(string formName)
        {
            // each of these handles loading whatever is necessary in addition to showing everything.
            if (formName == TopFormNodeName)
            {
                // Each Show method loads the forms if needed, so ShowForm can be called before any
                // form exists.
                ShowBSMTopForm();
            }
            else if (formName == interactiveNodeNameResource)
            {
                ShowBSMSchematicForm();
            }
            else if (formName == performanceNameResource)
            {
                ShowBSMPerformanceForm();
            }
        }
        #endregion // IFormManager Impl

        /// <summary>
        /// returns an array of additional node names the form manager needs besides the top node.
        /// </summary>
        public string[] AdditionalForms
        {
            get
            {
                // Only one extra node is returned, and it comes from the identity's "Bottles"
                // custom string.
                return new string[] { Identity.Info().GetCustomString("Bottles") };
            }
        }

        #region ToolBar
        // Maintain a list of the ToolBars that this FormManager uses. 

        public void SetSystemToolBar(ConsoleToolBar toolBar)
        {
            // A SystemToolBar gets role-checked delegates. Any other toolbar gets plain delegates
            // with the buttons marked by false.
            SystemToolBar tb = toolBar as SystemToolBar;
            if (tb != null)
            {
                // The Contains checks stop a Play or Stop button from being added twice when
                // several managers share one system toolbar.
                if (!tb.Contains(ConsoleToolBar.ToolButton.Play))
                    toolBar.AddButton(ConsoleToolBar.ToolButton.Play);
                if (!tb.Contains(ConsoleToolBar.ToolButton.Stop))
                    toolBar.AddButton(ConsoleToolBar.ToolButton.Stop);
                tb.SetButtonRoleDelegate(ConsoleToolBar.ToolButton.Play,
                    new RoleDelegate(BSMGlobals.SetFlow_Click, 
                    FlowControl, 
                    (IInstrumentBase2)Instrument), 
                    InstrumentId);
                tb.SetButtonRoleDelegate(ConsoleToolBar.ToolButton.Stop,
                    new RoleDelegate(BSMGlobals.StopFlow_Click, 
                    null, 
                    (IInstrumentBase2)Instrument), 
                    InstrumentId);
            }
            else
            {
                // some other toolbar, add the flow buttons without role delegates
                toolBar.AddButton(ConsoleToolBar.ToolButton.Play, false);
                toolBar.AddButton(ConsoleToolBar.ToolButton.Stop, false);
                toolBar.SetButtonDelegate(ConsoleToolBar.ToolButton.Play, new ConsoleToolBar.ToolButtonDelegate(BSMGlobals.SetFlow_Click), InstrumentId);
                toolBar.SetButtonDelegate(ConsoleToolBar.ToolButton.Stop, new ConsoleToolBar.ToolButtonDelegate(BSMGlobals.StopFlow_Click), InstrumentId);
                
            }
            // Every toolbar is remembered so that UpdateSystemGui can refresh its pump buttons
            // later. Calling this twice with the same toolbar adds it twice.
            systemToolBar.Add(toolBar);
        }


        /// <summary>
        /// Update Toolbar buttons (online/offline and hardware-inited) and state of the LED Image control.
        /// </summary>
        public void UpdateSystemGui()
        {
            // Nothing is updated under the "HPLC" brand; see IsSystem.
            if (IsSystem)
            {
                if (systemToolBar != null)
                {
                    foreach (ConsoleToolBar tb in systemToolBar)
                    {
                        BSMGlobals.SetPumpButtons(InstrumentId, tb);
                    }
                }

                if (instrumentImage != null)
                {
                    instrumentImage.ToolTipText = BSMGlobals.RoleName(InstrumentId);

                    // The first LED shows whether the instrument is online ("Green") or not
                    // ("Off"). The second LED is copied from the LedState element of the status
                    // XML.
                    string ledState = "Off";
                    if (InstrumentGlobals<IRemoteBSM>.IsOnline(InstrumentId))
                        ledState = "Green";
                    string statusXml = InstrumentGlobals<IRemoteBSM>.StatusXml(InstrumentId);
                    // When the status XML is empty, the LEDs keep their previous state.
                    if (!string.IsNullOrEmpty(statusXml))
                    {
                        XmlDocument doc = new XmlDocument();
                        // External resolution is turned off before loading status XML. The same
                        // pattern is used at every XML load in this class.
                        doc.XmlResolver = null;
                        doc.LoadXml(statusXml);
                        XmlNode root = doc.DocumentElement;

                        // This assumes the status root has a LedState child. If it does not, the
                        // indexer returns null and InnerText throws.
                        instrumentImage.UpdateLedStates(new string[] { ledState, root["LedState"].InnerText });
                    }
                }
            }
        }

        /// <summary>
        /// Converts the results xml of a BSM test into readable text.
        /// </summary>
        /// <param name="xmlIn">the results xml</param>
        /// <param name="textOut">the text, empty if the xml is not a known test result</param>
        /// <returns>true if the xml was converted</returns>
        public bool XmlToText(string xmlIn, out string textOut)
        {
            bool converted = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlIn);
                XmlNode root = doc.DocumentElement;

                // The root element name selects which test formatter to use. Any other root, or
                // XML that fails to load, gives false with empty text.
                if (root.Name == "AcquityBSMStaticDecayTest")
                {
                    // The leading 0 argument is passed as-is to the static decay and dynamic leak
                    // formatters.
                    textOut = BSMStaticDecayTest.XmlToText(0, xmlIn);
                    converted = true;
                }
                else if (root.Name == "AcquityBSMDynamicLeakTest")
                {
                    textOut = BSMDynamicLeakTest.XmlToText(0, xmlIn);
                    converted = true;
                }
                else if (root.Name == "AcquityBSMLeakTest")
                {
                    textOut = CoreBSMLeakTest.XmlToText(xmlIn);
                    converted = true;
                }
                else if (root.Name == "AcquityBSMDegasserHealthCheckTest")
                {
                    textOut = CoreBSMDegasserHealthCheckForm.XmlToText(xmlIn);
                    converted = true;
                }
                else
                {
                    textOut = "";
                    converted = false;
                }
            }
            catch
            {
                textOut = "";
                converted = false;
            }
            return converted;
        }
        #endregion

        #region Menu  

        /// <summary>
        /// Adds the flow, startup/shutdown and prime commands to the system menu.
        /// </summary>
        /// <param name="systemMenu">the DNM Menu Control to modify</param>
        public void SetSystemMenu( MenuControl systemMenu )
        {
            IInstrumentBase2 iInstr = Instrument as IInstrumentBase2;
            // Menu commands are added only for the first role (index 0) and not under the HPLC
            // brand. Other instances therefore do not add duplicate entries to the shared system
            // menu.
            int nIndex = iInstr.RoleIndex;
            
            if (IsSystem && nIndex == 0)
            {   
                MenuCommand menuSetFlow = new MenuCommand(Resources.GetString("ASMTopForm_MenuSetFlow"));
                MenuCommand menuStopFlow = new MenuCommand(Resources.GetString("ASMTopForm_MenuStopFlow"));
                MenuCommand spacer = new MenuCommand("-");

                // menuSysPrep is never assigned here, so the two null-guarded hookups below never
                // run.
                MenuCommand menuSysPrep = null;
                MenuCommand menuSysStartup = new MenuCommand(Resources.GetString("ASMTopForm_MenuSysStartup"));
			    MenuCommand menuSysShutdown = new MenuCommand(Resources.GetString("ASMTopForm_MenuSysShutdown"));
			    MenuCommand menuWetPrime = new MenuCommand(Resources.GetString("ASMTopForm_MenuWetPrime"));
                MenuCommand menuSealWashPrime = new MenuCommand(Resources.GetString("ASMTopForm_MenuPrimeSealWash"));
                MenuCommand spacerForMenu = new MenuCommand("-");
                MenuCommand spacerForSubMenu = new MenuCommand("-");
            
                // Items are appended to the first top-level menu. Order matters: flow commands
                // come first, then startup/shutdown, then prime.
                MenuCommandCollection collection = systemMenu.MenuCommands[0].MenuCommands;
                IPumpBase3 remoteBSM3 = iRemoteBSM as IPumpBase3;
                // Flow commands are added when the pump does not expose IPumpBase3, or when it
                // reports primary flow. A non-primary IPumpBase3 pump gets no Set Flow or Stop
                // Flow entries.
                if (remoteBSM3 == null)
                {
                  collection.AddRange(new MenuCommand[] { menuSetFlow, menuStopFlow, spacer });
                }
                else if (remoteBSM3.IsPrimaryFlow)
                {
                  collection.AddRange(new MenuCommand[] { menuSetFlow, menuStopFlow, spacer });
                }

                IRemoteAutomation iRemoteAuto = Globals.Remote as IRemoteAutomation;// add system shutdown only if automation is licensed.
                // System shutdown appears only when the remote exposes automation and its server
                // is licensed. Startup is always added.
                if (iRemoteAuto != null && iRemoteAuto.AutomationServer.Licensed)
                {
                    collection.AddRange(new MenuCommand[] { menuSysStartup, menuSysShutdown, spacerForMenu });
                }
                else
                {
                    collection.AddRange(new MenuCommand[] { menuSysStartup, spacerForMenu });
                }

                // Prime commands are added only when exactly one pump is configured.
                if (Globals.HowManyPumps == 1)    // prime commands only when there is a single pump
                {
                    collection.AddRange(new MenuCommand[] { menuWetPrime, menuSealWashPrime, spacerForSubMenu });
                }
                    
                // Handlers are attached even to commands that were not added to the menu, such as
                // shutdown when unlicensed. Those handlers simply never fire.
                menuSetFlow.Click += new EventHandler(BSMGlobals.SetFlow_Click);
                menuStopFlow.Click += new EventHandler(BSMGlobals.StopFlow_Click);
                if( menuSysPrep != null )   // this is null in some cases.
                    menuSysPrep.Click += new EventHandler( sysPrep_Click );
            	menuSysStartup.Click += new EventHandler(sysStartup_Click);
            	menuSysShutdown.Click += new EventHandler(sysShutdown_Click);
                menuWetPrime.Click += new EventHandler(OnWetPrimeClick);
                menuSealWashPrime.Click += new EventHandler(OnSealWashPrimeClick);

                // Assign the menu item state to enable/disable for the selected instrument's online/offline state.
                menuSetFlow.Update += new EventHandler(MenuItemOnlineOffline);
                menuStopFlow.Update += new EventHandler(MenuItemOnlineOffline);
                menuWetPrime.Update += new EventHandler(MenuItemOnlineOffline);
                menuSealWashPrime.Update += new EventHandler(MenuItemOnlineOffline);
                // Seal-wash prime has two Update handlers. The first sets Enabled from
                // availability, the second sets Checked while seal wash is priming.
                menuSealWashPrime.Update += new EventHandler(OnSealWashPrimeUpdate);
                if( menuSysPrep != null )   // this is null in some cases.
                    menuSysPrep.Update += new EventHandler(MenuItemOnlineOffline);
                menuSysStartup.Update += new EventHandler(MenuItemOnlineOffline);
            }
        }

        /// <summary>
        /// In simulation the menu items are always enabled. Otherwise they follow IsAvailable, and
        /// they are disabled when there is no remote.
        /// </summary>
        internal void MenuItemOnlineOffline(object sender, EventArgs e)
        {    
            if (Globals.Simulation)
            {
                (sender as MenuCommand).Enabled = true;
            }
            else if (iRemoteBSM != null)
                (sender as MenuCommand).Enabled = iRemoteBSM.IsAvailable;
            else
                (sender as MenuCommand).Enabled = false;
        }

        public void OnWetPrimeClick(object sender, EventArgs e)
        {
            BinarySolventManagerTopForm.WetPrimeRequested(iRemoteBSM);
        }

        private void OnSealWashPrimeClick(object sender, EventArgs e)
        {
            BinarySolventManagerTopForm.SealWashPrimeRequested(iRemoteBSM);
        }

        private bool IsSealWashPriming()
        {
            bool isPriming = false;

            if (iRemoteBSM != null)
            {
                string statusXml = iRemoteBSM.StatusXml;
                if (!string.IsNullOrEmpty(statusXml))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(statusXml);
                    XmlNode root = doc.DocumentElement;

                    // The status text is compared with the localized enumeration string for the
                    // priming state, so both sides must come from the same resources. If
                    // SealWashState is missing, this throws inside the menu Update handler.
                    isPriming = root["SealWashState"].InnerText == Resources.GetICSEnumeration("tSealWashState", "SealWashStatePriming_3");
                }
            }

            return isPriming;
        }

        private void OnSealWashPrimeUpdate(object sender, EventArgs e)
        {
            MenuCommand menu = sender as MenuCommand;

            menu.Checked = IsSealWashPriming();
        }

        private void sysPrep_Click(object sender, EventArgs e)
        {
            SysPrepForm.RunSysPrep();
        }
        private void sysStartup_Click(object sender, EventArgs e)
        {
            SysStartupForm.RunStartup();
        }

        private void sysShutdown_Click(object sender, EventArgs e)
        {
            // ApplyDefaults runs before ShowDialog so the dialog opens with default values. The
            // using block disposes the form after it closes.
            using (SysShutdownForm form = new SysShutdownForm(true, true))
            {
                form.ApplyDefaults();
                form.ShowDialog();
            }
        }


        /// <summary>
        /// returns true if our instrument is a System.
        /// </summary>
        bool IsSystem
        {
            get
            {
                // Any brand other than "HPLC" counts as a system.
                return (Brand.Get() != "HPLC");
            }
        }
        #endregion

        #region Control Panel
        /// <summary>
        /// Flow control interface required by IFormManager
        /// </summary>       
        public virtual IParameterControl FlowControl
        {
            get
            {
                // A new flow control is built on every get, so callers do not share instances.
                CoreBSMFlowControl fpc = new CoreBSMFlowControl();
                fpc.Remote = Instrument as IInstrumentBase2;
                return fpc;
            }
        }

        /// <summary>
        /// Returns a control panel with color-changing lights and buttons that mimic the behavior of the front panel.
        /// </summary>
        public UserControl ControlPanel
        {
            get
            {
                // A new panel is created and connected on every get. Callers own the result.
                BSMControlPanel bsmControlPanel = new BSMControlPanel(instrumentId);
                bsmControlPanel.RoundedCorners = true;
                bsmControlPanel.ConnectToServer(ConsoleArguments);
                bsmControlPanel.SetConfig(instrumentId); 
                return bsmControlPanel;
            }
        }

        /// <summary>
        /// Returns a panel of the given size that holds the control panel.
        /// </summary>
        public Panel ControlPanelViewPort(int height, int width)
        {
            Panel viewPort = new Panel();
            viewPort.Height = height;
            viewPort.Width = width;
            UserControl controlPanel = ControlPanel;
            // The small negative offsets push the panel's own edges just outside the viewport so
            // they are clipped.
            controlPanel.Left = -3;
            controlPanel.Top = -2;
            viewPort.Controls.Add(controlPanel);
            return viewPort;
        }

        public virtual Form FlowForm
        {
            get { return new BSMFlowForm(iRemoteBSM); }
        }

        #endregion

        #region Status
        /// <summary>
        /// Return a control that shows whether the instrument is on or offline, and
        /// a list of some status states.
        /// </summary>
        public UserControl StatusControl
        {
            get
            {
                UserControl ctrl = null;
                // Only the exact custom string "BSMStatusControl" selects the small control. Any
                // other value, including a missing one, gives the large control.
                if (Identity.Info().GetCustomString("StatusControl") == "BSMStatusControl")
                    ctrl = new BSMStatusControl(iRemoteBSM);
                else
                    ctrl = new BSMStatusControlLarge(iRemoteBSM);
                return ctrl;
            }
        }
        #endregion

        #region Counters
        /// <summary>
        /// An Array of CounterControls for this instrument. 
        /// Counters are shown in the "Counters" tab of the Console Navigator.
        /// </summary>
        public ICounterControl[] CounterControls
        {
            get
            {
                // A new counter control is built on every get, but only the first one is kept.
                // Later instances are thrown away.
                BSMLitersPumpedCounterControl pumpedCounterControl = new BSMLitersPumpedCounterControl();
                pumpedCounterControl.RemoteBSM = iRemoteBSM;
                if (counterControls == null)
                {
                    counterControls = new ICounterControl[]
                    {
                        pumpedCounterControl
                    };
                }
                return counterControls;
            }
        }
        #endregion

        #region Leak Detectors
        public LeakDetectorUserControl[] LeakDetControls
        {
            get
            {
                try
                {
                    // The status XML is loaded only as a check. If it is unreadable, the exception
                    // is logged and the controls are not created, so this can return null until a
                    // later call succeeds.
                    string statusXml = iRemoteBSM.StatusXml;
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(statusXml);
                    XmlNode root = doc.DocumentElement;

                    if (leakDetControls == null)
                    {
                        // There is one detector (leakDetCount is 1). Its index 0 tells the control
                        // which detector on the instrument to read.
                        leakDetControls = new LeakDetectorUserControl[leakDetCount];
                        bsmNameResource = bsmNameResource ?? Resources.GetString("BSMName");

                        for (int i = 0; i < leakDetCount; i++)
                        {
                            leakDetControls[i] = new LeakDetectorUserControl();
                            leakDetControls[i].Index = i;
                            leakDetControls[i].InstrumentId = InstrumentId;
                            leakDetControls[i].Name = bsmNameResource;
                            leakDetControls[i].LeakDetector = iRemoteBSM as ILeakDetector;
                        }
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }

                return leakDetControls;
            }
        }
        #endregion

        #region Solvent Tracking
        /// <summary>
        /// An Array of SolventTrackingControls for this instrument, one for each solvent bottle and one for the waste container.
        /// </summary>
        public SolventTrackingUserControl[] SolventCounterControls
        {
            get
            {
                try
                {
                    // If creation throws partway through, the array stays partially filled with
                    // null entries and is not rebuilt on later calls.
                    if (solventCounterControls == null)
                    {
                        string waste = Resources.GetString("BSMFlowForm_Waste");
                        string[] names =
                        {
                            Resources.GetString("BSMFlowForm_A1"),
                            Resources.GetString("BSMFlowForm_A2"),
                            Resources.GetString("BSMFlowForm_B1"),
                            Resources.GetString("BSMFlowForm_B2"),
                            waste
                        };

                        // There are five trackers, indices 0 to 4: A1, A2, B1, B2 and waste.
                        // SetSolventVolume uses the same ids.
                        solventCounterControls = new SolventTrackingUserControl[names.Length];
                        for (int i = 0; i < names.Length; ++i)
                        {
                            bool isWasteTracking = false;
                            // Waste is identified by comparing localized names. If a bottle's
                            // localized name matched the waste string, that bottle would also be
                            // tracked as waste.
                            if (names[i] == waste)
                            {
                                isWasteTracking = true;
                            }
                            solventCounterControls[i] = new SolventTrackingUserControl(iRemoteBSM, isWasteTracking);
                            solventCounterControls[i].Name = names[i];
                            solventCounterControls[i].Index = i;
                            // This must match what the BSM server will return to us. If the server changes the names it
                            // returns for the volume property, this must be changed as well. These names are the same as
                            // the names of the properties in the ICS.
                            solventCounterControls[i].TrackerVolume = "TrackerVolume" + names[i];
                            // For example, the name "A1" gives the property names
                            // "TrackerThresholdA1" and "TrackerVolumeCapacityA1". These use
                            // localized names, so they only match the server's names when the
                            // resources contain the matching text.
                            solventCounterControls[i].TrackerThreshold = "TrackerThreshold" + names[i];
                            solventCounterControls[i].TrackerVolumeCapacity = "TrackerVolumeCapacity" + names[i];
                            solventCounterControls[i].RemoteSolventTracking = iRemoteBSM as IRemoteSolventTracking;
                        }
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }

                return solventCounterControls;
            }
        }
        #endregion

        #region IRemoteInstrument

        public IInstrumentBase Instrument
        {
            get
            {
                return iRemoteBSM;
            }
        }

        #endregion

        #region IFormManagerEx Members

        /// <summary>
        /// return an InstrumentImage - a special ConsoleTreeView entry that has state-changing LEDs
        /// whose states are determined by the state of the instrument.
        /// </summary>
        public InstrumentImage Image
        {
            get
            {
                if (instrumentImage == null)
                {
                    // The image is created once, using the instrument name at the time of the
                    // first call.
                    instrumentImage = new BsmInstrumentImage(iRemoteBSM.Name);
                }

                return instrumentImage;
            }
        }

        /// <summary>
        /// Returns the instrument id
        /// </summary>
        public string InstrumentId
        {
            get { return instrumentId; }
        }


        /// <summary>
        /// Prefixes the caption with the instrument's role name, if it has one.
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        private string PrefixRoleName(string caption)
        {
            string roleName = ((IInstrumentBase2)this.Instrument).RoleName;
            // The role name is left out when it is empty or identical to the caption. For example,
            // role "Pump 1" with caption "BSM" gives "Pump 1 - BSM".
            if (!String.IsNullOrEmpty(roleName)
                && roleName != caption)
            {
                caption = roleName + " - " + caption;
            }
            return caption;
        }

        #endregion

        #region popups
        void ShowBSMTopForm()
        {
            // We need to create them only the first time.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                LoadForms();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            if (bsmTopForm != null)
            {
                // Painting is frozen while the form is shown and raised to the front so the switch
                // does not flicker. The caption is set after painting resumes.
                iParentForm.FreezePainting = true;
                bsmTopForm.Show();
                bsmTopForm.BringToFront();
                iParentForm.FreezePainting = false;
                iParentForm.SetFormCaption(PrefixRoleName(TopFormNodeName));
            }
        }

        void ShowBSMSchematicForm()
        {
            // We need to create them only the first time.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                LoadForms();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            if (bsmSchematicForm != null)
            {
                iParentForm.FreezePainting = true;
                bsmSchematicForm.Show();
                bsmSchematicForm.BringToFront();
                iParentForm.FreezePainting = false;
                // This uses the cached localized node text. If the navigator node was never built,
                // that text is null and the caption ends with a trailing space.
                iParentForm.SetFormCaption(PrefixRoleName(TopFormNodeName) + " " + interactiveNodeNameResource);
                iParentForm.SetSchematicSize();
            }
        }

        void ShowBSMPerformanceForm()
        {
            // We need to create them only the first time.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                LoadForms();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            if (bsmPerformanceForm != null)
            {
                iParentForm.FreezePainting = true;
                bsmPerformanceForm.Show();
                bsmPerformanceForm.BringToFront();
                iParentForm.FreezePainting = false;
                iParentForm.SetFormCaption(PrefixRoleName(TopFormNodeName) + " " + Resources.GetString("PerformanceName"));
                iParentForm.SetSchematicSize();
            }
        }
        #endregion


        #region IStartupFormManager Impl

        /// <summary>
        /// The GUI in Startup used to configure the equilibration flow.
        /// </summary>
        public virtual UserControl EquilControl
        {
            get
            {
                // The control is created once and kept, so startup settings can be retrieved from
                // and applied to the same instance.
                if (bsmEquilControl == null)
                    bsmEquilControl = new CoreBSMFlowControl();

                return bsmEquilControl;
            }
        }

        /// <summary>
        /// No characterize GUI for this instrument.
        /// </summary>
        public UserControl CharacterizeControl
        {
            get
            {
                return null;
            }
        }

        public void LoadSettings()
        {
        }

        /// <summary>
        /// The GUI in Startup/Shutdown used to configure the particular instrument settings on those operations.
        /// </summary>
        public UserControl PrimeControl
        {

            get
            {
                // This is a single cached instance. PersistStartupSettings and
                // DefaultStartupSettings cast it back to BSMPrimeControl.
                if (bsmPrimeControl == null)
                    bsmPrimeControl = new BSMPrimeControl();   // The GUI on the startup/shutdown window

                return bsmPrimeControl;     // Pass down the handle to the GUI
            }
        }


        /// <summary>
        /// Sets persistent data in startup/shutdown forms.
        /// Parameters
        /// <list>
        /// <item>0. StartupWashColumn (string) "true" or "false"</item>
        /// </list>
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="value"></param>
        public void Set(string parameter, string value)
        {
            switch (parameter)
            {
                case "StartupWashColumn":
                    // Only the exact lowercase "true" sets the flag. Any other value, including
                    // "True", clears it. Unknown parameter names are ignored.
                    startupWashColumn = (value == "true");
                    break;
            }
        }


        /// <summary>
        /// Retrieves persistent data with which to initialize startup/shutdown forms.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public string Get(string parameter)
        {
            switch (parameter)
            {
                case "StartupWashColumn":
                    return startupWashColumn ? "true" : "false";
            }
            // Unknown parameter names return null.
            return null;
        }


        /// <summary>
        /// When the active tabpage is changed in the startup or shutdown form, this is called to each of its formmanagers,
        /// presumably to assign values entered there to actual objects/variables.
        /// </summary>
        /// <param name="readFromForms"></param>
        public void UpdateData(bool readFromForms)
        {
        }

        /// <summary>
        /// Invoke any GUI-based Validation in a ticket entry.
        /// </summary>
        /// <param name="msg">empty string on success, non-empty error messages on <code>failure</code> </param>
        /// <returns><code>true</code> on success, <c>false</c> on failure</returns>
        public bool Validate(out string msg)
        {
            msg = "";
            return true;
        }

        /// <summary>
        /// returns a clean document, maintained purely for legacy support.
        /// </summary>
        public XmlDocument doc
        {
            get
            {
                // A new empty document is returned on every get.
                return new XmlDocument();
            }
        }

        #endregion // IStartupFormManager Impl

        #region IStartupShutdownFormManager Members

        public IStartupFormManager CompatStartupFormManager
        {
            get { return compat; }
        }

        public UserControl ShutdownControl
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// The single shutdown option (stop flow) shown on the shutdown form.
        /// </summary>
        public ArrayList ShutdownOptions
        {
            get
            {
                // The options list is built once, reading the stored shutdown settings at that
                // moment. Index 0 is always the StopFlow option, which the persistence methods
                // rely on. If a list is assigned from outside, it must keep that layout.
                if (shutdownOptions == null)
                {
                    Assembly oAssembly = Assembly.GetAssembly(iRemoteBSM.GetType());   //  Get the assembly of the remote instrument.
                    // Prompt text is looked up in the resources of the assembly that holds the
                    // remote instrument type, not in this assembly.
                    ResourceManager oformResourceManager = new ResourceManager(oAssembly.GetName().Name, oAssembly);
                    BSMRemoteShutdownSettings shutdown = new BSMRemoteShutdownSettings(InstrumentId, true);

                    shutdown.Restore();

                    shutdownOptions = new ArrayList();

                    ShutdownOption stopFlowOption = new ShutdownOption();
                    stopFlowOption.configId = iRemoteBSM.Name;
                    stopFlowOption.name = "StopFlow";
                    stopFlowOption.prompt = AcquityResources.GetString("Shutdown_StopFlow", oformResourceManager);   //Do you want to stop the flow?
                    stopFlowOption.type = TypeCode.Boolean;
                    stopFlowOption.value = shutdown.Parameters.shutdownStopFlow ? "true" : "false";
                    shutdownOptions.Add(stopFlowOption);
                }
                return shutdownOptions;
            }
            set
            {
                shutdownOptions = value;
            }
        }


        public virtual string PersistStartupSettings(bool toXml, bool isAMT)
        {
            string Xml = null;
            IRemoteStartup remoteStartup = iRemoteBSM as IRemoteStartup;
            if (remoteStartup != null)
            {
                if (toXml)
                {
                    // The prime control writes its values first and the equilibration control
                    // second, into the same parameter object. The result is stored with the
                    // shutdown flag false.
                    BSMStartupParameters parameters = new BSMStartupParameters();
                    
                    ((BSMPrimeControl)PrimeControl).Retrieve(parameters);
                    ((CoreBSMFlowControl)EquilControl).Retrieve(parameters);

                    Xml = parameters.ToString();
                    remoteStartup.StoreSettings(isAMT, false, Xml);
                }
                else
                {
                    Xml = remoteStartup.RestoreSettings(isAMT, false);
                    // Restored XML is applied in the same order as it is retrieved. This creates
                    // both controls if they do not exist yet.
                    BSMStartupParameters parameters = new BSMStartupParameters(Xml);
                    ((BSMPrimeControl)PrimeControl).Apply(parameters);
                    ((CoreBSMFlowControl)EquilControl).Apply(parameters);
                }
            }

            return Xml;
        }

        public string PersistShutdownSettings(bool toXml, bool isAMT)
        {
            string Xml = null;
            IRemoteStartup remoteStartup = iRemoteBSM as IRemoteStartup;
            if (remoteStartup != null)
            {
                if (toXml)
                {
                    BSMShutdownParameters parameters = new BSMShutdownParameters();
                    // Only StopFlow is persisted, read from option index 0 as the string "true".
                    parameters.shutdownStopFlow = (ShutdownOptions[0] as ShutdownOption).value == "true";

                    Xml = parameters.ToString();
                    if (parameters.shutdownStopFlow)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(Xml);
                        // This assumes the parameters XML contains a Setting named
                        // ShutdownStopFlow with a Detail child. If it does not, node is null and
                        // the assignment throws.
                        XmlNode node = doc.DocumentElement.SelectSingleNode(
                            string.Format("//Settings/Setting[@name='{0}']/Detail", "ShutdownStopFlow"));

                        // Stash the title of the prompt as the detail for ShutdownStopFlow.
                        node.InnerText = (ShutdownOptions[0] as ShutdownOption).prompt;
                        Xml = doc.OuterXml;
                    }

                    // The second argument true marks these as shutdown settings, as opposed to
                    // startup.
                    remoteStartup.StoreSettings(isAMT, true, Xml);
                }
                else
                {
                    Xml = remoteStartup.RestoreSettings(isAMT, true);
                    BSMShutdownParameters parameters = new BSMShutdownParameters(Xml);
                    (ShutdownOptions[0] as ShutdownOption).value = parameters.shutdownStopFlow ? "true" : "false";
                }
            }

            return Xml;
        }

        public virtual string DefaultStartupSettings()
        {
            // Default parameters are applied to the controls before being serialized. This resets
            // the on-screen startup controls to their defaults.
            BSMStartupParameters parameters = new BSMStartupParameters();
            ((BSMPrimeControl)PrimeControl).Apply(parameters);
            ((CoreBSMFlowControl)EquilControl).Apply(parameters);
            return parameters.ToString();
        }

        public string DefaultShutdownSettings()
        {
            // There is no default shutdown XML, so null is returned.
            return null;
        }

        public string ConsoleArguments
        {
            get
            {
                return consoleArgs;
            }
            set
            {
                consoleArgs = value;
            }
        }

        public bool ShowInConsole
        {
            get
            {
                return true;
            }
            // Assignments are ignored; this is always shown in the console.
            set
            {
            }
        }

        /// <summary>
        /// Reads the IcsVersion and separates it into a major.minor pair.
        /// </summary>
        /// <param name="major">an IcsVersion is major.minor.buildRevision, here major = #</param>
        /// <param name="minor">an IcsVersion is major.minor.buildRevision, here minor = #</param>
        /// <returns>the IcsVersion, null if it could not be read</returns>
        string IcsVersion(out int major, out int minor)
        {
            string ret = null;
            major = minor = 0;
            try
            {
                string cfg = iRemoteBSM.ConfigurationXml;
                if (!string.IsNullOrEmpty(cfg))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(cfg);

                    XmlNode node = doc.DocumentElement["IcsVersion"];
                    if (node != null)
                    {
                        ret = node.InnerText;
                        if (!String.IsNullOrEmpty(ret))
                        {
                            // For example, "1.51.2" gives major 1 and minor 51. A missing or
                            // non-numeric part is left at 0. An unreadable configuration returns
                            // null with both parts 0.
                            string[] split = ret.Split('.');
                            int.TryParse(split[0], out major);
                            if (split.Length > 1)
                                int.TryParse(split[1], out minor);
                        }
                    }
                }
            }
            catch(Exception exc)
            {
                TraceLog.WriteException(exc, "BSMFormManager");
                ret = null;
                minor = major = 0;
            }
            return ret;
        }

        #endregion

        #region IStartupShutdownFormManager Members


        /// <summary>
        /// Returns the matching startupshutdown object.
        /// </summary>
        public Talrelor.ACQUITY.Remote.IStartup Startup
        {
            get { return compat; }
        }

        /// <summary>
        /// Returns a reference to the log this forms are using.
        /// </summary>
        public MessageLog Log
        {
            get
            {
                return compat.Log;
            }
            set
            {
                compat.Log = value;
            }
        }

        /// <summary>
        /// returns true if the ICS is of exactly version 1.40.(*)
        /// </summary>
        public bool IsServer140
        {
            get
            {
                // The result is cached on the first call. A version read as 0.0 before the
                // configuration is available stays cached as false.
                if (!_IsServer140.HasValue)
                {
                    int major, minor;
                    IcsVersion(out major, out minor);
                    _IsServer140 = major == 1 && minor == 40;
                }

                return _IsServer140.Value;
            }
        }

        /// <summary>
        /// returns true if the ICS is of version 1.4x above 1.40 (or 1.45 and later).
        /// </summary>
        public bool IsServer145(bool orLater)
        {
            // The cache ignores the orLater argument. Whatever flag is passed on the first call
            // decides every later result, for example IsServer145(false) followed by
            // IsServer145(true). The same applies to IsServer160 and IsServer171.
            if (!_IsServer145.HasValue)
            {
                int major, minor;
                IcsVersion(out major, out minor);
                // The orLater form accepts any major version above 1. The exact form accepts only
                // 1.41 to 1.49.
                if (orLater)
                    _IsServer145 = major > 1 || (major == 1 && minor >= 45);
                else
                    _IsServer145 = major == 1 && (minor > 40 && minor < 50);
            }

            return _IsServer145.Value;
        }

        /// <summary>
        /// returns true if the ICS is of exactly version 1.5x (or later).
        /// </summary>
        public bool IsServer150(bool orLater)
        {
            if (!(orLater ? _IsServer150OrLater : _IsServer150).HasValue)
            {
                int major, minor;
                IcsVersion(out major, out minor);
                if (orLater)
                    _IsServer150OrLater = major > 1 || (major == 1 && minor >= 50);
                else
                    _IsServer150 = major == 1 && (minor >= 50 && minor < 60);
            }

            return orLater ? _IsServer150OrLater.Value : _IsServer150.Value;
        }

        /// <summary>
        /// returns true if the ICS is of exactly version 1.6x (or later).
        /// </summary>
        public bool IsServer160(bool orLater)
        {
            if (!_IsServer160.HasValue)
            {
                int major, minor;
                IcsVersion(out major, out minor);
                if (orLater)
                    _IsServer160 = major > 1 || (major == 1 && minor >= 60);
                else
                    _IsServer160 = major == 1 && (minor >= 60 && minor < 70);
            }

            return _IsServer160.Value;
        }

        /// <summary>
        /// returns the file version of the instrument server executable.
        /// </summary>
        public string ClientVersion
        {
            get
            {
                // Null and empty both trigger a retry, so a failed lookup is tried again on every
                // get.
                if (string.IsNullOrEmpty(_ClientVersion))
                {
                    _ClientVersion = "";
                    try
                    {
                        // The path is BinDirectory plus "<ProductRoot>Server.exe".
                        string path = string.Format("{0}\\{1}Server.exe", AcquitySettings.BinDirectory, Identity.Info().ProductRoot);
                        System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);
                        _ClientVersion = fvi.FileVersion;
                    }
                    catch (Exception exc)
                    {
                        TraceLog.WriteException(exc, "BSMFormManager");
                        _ClientVersion = null;
                    }
                }

                return _ClientVersion;
            }
        }

        string _ClientVersion = null;

        /// <summary>
        /// returns the ICS version number.
        /// </summary>
        public string ServerVersion
        {
            get
            {
                // If the version read fails and gives null, the lookup is retried on every get.
                if (string.IsNullOrEmpty(_ServerVersion))
                {
                    int major, minor;
                    _ServerVersion = IcsVersion(out major, out minor);
                }

                return _ServerVersion;
            }
        }

        string _ServerVersion = null;

        private bool? _IsServer140 = null;
        private bool? _IsServer145 = null;
        private bool? _IsServer150 = null;
        private bool? _IsServer150OrLater = null;
        private bool? _IsServer160 = null;
        #endregion

        /// <summary>
        /// Returns if the solvent manager is currently initializing
        /// </summary>
        /// <returns>true if the instrument is initializing</returns>
        public bool IsInitializing
        {
            get
            {
                return iRemoteBSM.IsInitializing;
            }
        }

        /// <summary>
        /// Sets the BSM vent valve position.
        /// </summary>
        public void SetVentValvePosition(Talrelor.ACQUITY.Remote.ServerLibEnum.VHPVentValveState position)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    iRemoteBSM.SetVentValvePosition(position);
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }
        }

        /// <summary>
        /// Perform the BSM Static Decay Tests for both accumulator and primary valve
        /// </summary>
        /// <param name="accumulatorTestPressure">Pressure used for accumulator static decay test</param>
        /// <param name="primaryTestPressure">Pressure used for primary valve static decay test</param>
        /// <param name="pump">An entry in the VHPRmtCmdPumpEnum enumeration.</param>
        public bool PerformStaticDecayTest(float accumulatorTestPressure, float primaryTestPressure, Talrelor.ACQUITY.Remote.ServerLibEnum.VHPRmtCmdPumpEnum pump)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    // The cached 1.5x check picks which call signature to use. Servers on 1.5x
                    // need the enum from the server library, and the requested pump is mapped onto
                    // that enum. Any value other than pump B maps to pump A.
                    if (IsServer150(false))
                    {
                        AcquityBSMServerLib.VHPRmtCmdPumpEnum whichPump = AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpA;
                        switch (pump)
                        {
                            case VHPRmtCmdPumpEnum.VHPPumpA:
                            default:
                                whichPump = AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpA;
                                break;
                            case VHPRmtCmdPumpEnum.VHPPumpB:
                                whichPump = AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpB;
                                break;
                        }
                        return iRemoteBSM.PerformStaticDecayTest(accumulatorTestPressure, primaryTestPressure, whichPump);
                    }
                    else
                        return iRemoteBSM.PerformStaticDecayTest2(accumulatorTestPressure, primaryTestPressure, pump);
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }

            return false;
        }

        /// <summary>
        /// Perform the BSM dynamic leak tests - moves the plunger(s).
        /// </summary>
        /// <param name="pump">An entry in the VHPRmtCmdPumpEnum enumeration.</param>
        /// <param name="accumulatorTestPressure">Accumulator target press [psi]</param>
        /// <param name="primaryTestPressure">Primary valves target press [psi]</param>
        public bool PerformDynamicLeakTest(VHPRmtCmdPumpEnum pump, float accumulatorTestPressure, float primaryTestPressure,
            bool oneHeadTest, bool systemTest, float testTimeMinutes)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    if (IsServer150(false)) // 1.5x versions need the server library enum
                    {
                        AcquityBSMServerLib.VHPRmtCmdPumpEnum whichPump = AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpA;
                        switch (pump)
                        {
                            case VHPRmtCmdPumpEnum.VHPPumpA:
                            default:
                                whichPump = AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpA;
                                break;
                            case VHPRmtCmdPumpEnum.VHPPumpB:
                                whichPump = AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpB;
                                break;
                        }
                        return iRemoteBSM.PerformDynamicLeakTest(whichPump, accumulatorTestPressure, primaryTestPressure,
                            oneHeadTest, systemTest, testTimeMinutes);
                    }
                    else
                    {
                        return iRemoteBSM.PerformDynamicLeakTest2(pump, accumulatorTestPressure, primaryTestPressure,
                            oneHeadTest, systemTest, testTimeMinutes);
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }

            return false;
        }

        /// <summary>
        /// Find out if the current ICS supports a system leak test
        /// </summary>
        public bool SupportsSystemLeakTest()
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    return iRemoteBSM.SupportsSystemLeakTest();
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }

            return false;
        }

        /// <summary>
        /// Perform the BSM Leak Test.
        /// </summary>
        /// <param name="whichPump">An entry in the VHPRmtCmdPumpEnum enumeration.</param>
        /// <param name="accTargetPressure">The pressure we should build up before rising the primary valves.</param>
        /// <param name="primeMinutes">How long to wait after rising accumulator before starting to rise primary as a bubble-remover.</param>
        /// <param name="endPoint">Whether to terminate the test when the plungers bottom out or test till stalled.</param>
        /// <param name="testRetriesMax">Not currently employed - default to 0.</param>
        public bool PerformLeakTest(VHPRmtCmdPumpEnum whichPump, float accTargetPressure, float primeMinutes,
            VHPNewLeakTestEndPoints endPoint, float testRetriesMax)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    // Pump A and the vent valve end point are the defaults. Values not listed in the
                    // switch keep them.
                    if (IsServer150(false)) // 1.5x versions need the server library enums
                    {
                        AcquityBSMServerLib.VHPRmtCmdPumpEnum pump = AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpA;
                        AcquityBSMServerLib.VHPNewLeakTestEndPoints ep = AcquityBSMServerLib.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_VentValve;

                        switch (whichPump)
                        {
                            case VHPRmtCmdPumpEnum.VHPPumpA:
                                pump = AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpA;
                                break;
                            case VHPRmtCmdPumpEnum.VHPPumpB:
                                pump = AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpB;
                                break;
                        }

                        switch (endPoint)
                        {
                            case VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_VentValve:
                                ep = AcquityBSMServerLib.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_VentValve;
                                break;
                            case VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_Column:
                                ep = AcquityBSMServerLib.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_Column;
                                break;
                            case VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_ColumnThruSmNeedle:
                                ep = AcquityBSMServerLib.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_ColumnThruSmNeedle;
                                break;
                            default:
                                break;
                        }

                        return iRemoteBSM.PerformLeakTest(pump, accTargetPressure, primeMinutes, ep, testRetriesMax);
                    }
                    else if (IsServer160(true))
                    {
                        return iRemoteBSM.PerformLeakTest2(whichPump, accTargetPressure, primeMinutes, endPoint, testRetriesMax);
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }

            return false;
        }

        /// <summary>
        /// Get the results from the BSM Leak Test.
        /// </summary>
        public bool GetLeakTestResults(out string resultsXml)
        {
            resultsXml = null;
            if (iRemoteBSM != null)
            {
                try
                {
                    return iRemoteBSM.GetLeakTestResults(out resultsXml);
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }

            return false;
        }

        /// <summary>
        /// After all manual diagnostic operations - manual flow, static decay, dynamic leak test, tell the solvent manager it's done.
        /// </summary>
        public bool TellSMToExitDiagnosticMode()
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    return iRemoteBSM.TellSMToExitDiagnosticMode();
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the flow ramp rate
		/// </summary>
        /// <param name="flowRampRate">0.5-10 ml/min/min  </param> 
        public bool SetFlowRampRate(float flowRampRate)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    return iRemoteBSM.SetFlowRampRate(flowRampRate);
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the high pressure limit
		/// </summary>
        /// <param name="highPressureLimit">0 - 15,000 psi</param>
        public bool SetHighPressureLimit(float highPressureLimit)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    return iRemoteBSM.SetHighPressureLimit(highPressureLimit);
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }

            return false;
        }

        /// <summary>
        /// Move BSM Pump Plunger
        /// </summary>
        /// <param name="pump">An entry in the VHPRmtCmdPumpEnum enumeration.</param>
        /// <param name="plunger">An entry in the VHPRmtCmdPlungerEnum enumeration.</param>
        /// <param name="plungerDirection">An entry in the VHPRmtCmdDirectionEnum enumeration.</param>
        public void MovePlunger(VHPRmtCmdPumpEnum pump, VHPRmtCmdPlungerEnum plunger, VHPRmtCmdDirectionEnum plungerDirection)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    iRemoteBSM.MovePlunger(pump, plunger, plungerDirection);
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }
        }

        /// <summary>
        /// Set a solvent tracker's current volume
        /// </summary>
        /// <param name="id">Solvent id - that is, which bottle is being set [0-4]</param>
        /// <param name="value">Volume in mL</param>
        public void SetSolventVolume(int id, float value)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    iRemoteBSM.SetSolventVolume(id, value);
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }
        }

        /// <summary>
        /// Set a switch like the sealwash valve on or off
        /// </summary>
        /// <param name="sw">The switch to set</param>
        /// <param name="bOn">True for 'ON' or 'open' state</param>
        public void SetSwitchState(VHPEventType sw, bool bOn)
        {
            if (iRemoteBSM != null)
            {
                try
                {
                    iRemoteBSM.SetSwitchState(sw, bOn);
                }
                catch (Exception exc)
                {
                    TraceLog.WriteException(exc, "BSMFormManager");
                }
            }
        }


        
        /// <summary>
        /// returns true if the ICS is of exactly version 1.71.(*)
        /// </summary>
        public bool IsServer171(bool orLater)
        {
            // The exact form matches only minor version 71. The orLater form matches 1.71 and
            // above, or any major version above 1.
            if (!_IsServer171.HasValue)
            {
                int major, minor;
                IcsVersion(out major, out minor);
                if (orLater)
                    _IsServer171 = (major > 1 || (major == 1 && minor >= 71));
                else
                    _IsServer171 = (major == 1 && (minor >= 71 && minor < 72));
            }

            return _IsServer171.Value;
        }

        private bool? _IsServer171 = null;


        #region IMaintenanceReport Members

        public object DiagnosticData
        {
            get
            {
                CoreBSMDiagnosticData diagData = null;

                string xml=string.Empty;
                // Diagnostic data is fetched fresh on every get. When the instrument reports no
                // data, the result is null, and DetailXml is then null as well.
                if (iRemoteBSM.GetDiagnosticData(out xml))
                {
                    diagData = new CoreBSMDiagnosticData(iRemoteBSM.Name);
                    diagData.Parse(xml);
                }

                return diagData;
            }
        }

        public string DetailXml
        {
            get
            {
                string result = null;
                CoreBSMDiagnosticData diagData = DiagnosticData as CoreBSMDiagnosticData;
                if (diagData != null)
                    result = diagData.GetXml();

                return result;
            }
        }
        
        #endregion
    }
}
