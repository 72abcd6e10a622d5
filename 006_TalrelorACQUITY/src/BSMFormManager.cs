/*
 * Connects one binary solvent manager, reached through the remote interface bound in Initialize,
 * to the console shell. It supplies navigator tree nodes, MDI forms, toolbar and menu commands,
 * status, leak-detector and solvent-tracking controls, and startup/shutdown persistence.
 * Initialize must run first, because nearly every other member reads iRemoteBSM, compat,
 * instrumentId or parentForm. Forms are created lazily under syncObject the first time a navigator
 * callback or ShowForm shows one. Server version checks parse the IcsVersion element of the
 * instrument's configuration XML and remember each answer in a nullable field. Instrument commands
 * arriving as ServerLibEnum values are mapped onto the remote interface's own enums before being
 * forwarded.
 */
#region

using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.TreeView;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Instruments.SolventManager;
using Talrelor.ACQUITY.BSM;

#endregion

namespace Talrelor.ACQUITY
{
  public class BSMFormManager : BSMFormManagerBase, IStartupShutdownFormManager, IStartupFormManager2, IFormManager2, IFormManager, ILeakDetectors, IConsoleArguments, IFormManagerEx, ISolventTracking, IFormManagerAMTPump, IBSMFormManagerCompatibility, IMaintenanceReport
  {
    /// <summary>
    /// Built once on the first CounterControls read and returned unchanged on later reads.
    /// </summary>
    private ICounterControl[] counterControls;
    /// <summary>
    /// Created lazily by LeakDetControls; stays null if the status XML cannot be read on that first
    /// attempt.
    /// </summary>
    private LeakDetectorUserControl[] leakDetControls;
    /// <summary>
    /// Number of leak detector controls LeakDetControls builds for this instrument.
    /// </summary>
    private const int leakDetCount = 1;
    /// <summary>
    /// Five trackers in the order A1, A2, B1, B2, waste, built on first access of
    /// SolventCounterControls.
    /// </summary>
    private SolventTrackingUserControl[] solventCounterControls;
    /// <summary>
    /// Localized sub-node names, cached by GetSubSystemNavigatorNode; ShowForm compares requested
    /// names against them.
    /// </summary>
    private string interactiveNodeNameResource;
    private string performanceNameResource;
    /// <summary>
    /// Localized short name and the name-plus-serial variant, each fetched or built once by
    /// TopFormNodeName and then reused.
    /// </summary>
    private string bsmNameResource;
    private string bsmLongNameResource;

    /// <summary>
    /// The three MDI child forms; LoadForms creates each only while its field is null, so each is
    /// built at most once.
    /// </summary>
    protected BinarySolventManagerTopForm bsmTopForm = null;
    protected CoreBSMSchematicForm bsmSchematicForm = null;
    protected BSMPerformanceForm bsmPerformanceForm = null;
    /// <summary>
    /// Text after the first '#' in the instrument id, set by Initialize; stays empty when the id
    /// has no '#'.
    /// </summary>
    protected string serialNumber = string.Empty;
    private bool useLongName = false;
    protected IParentForm iParentForm = null;
    /// <summary>
    /// Guards the lazy form creation in LoadForms.
    /// </summary>
    protected object syncObject = new object();
    protected Form parentForm = null;
    protected EventHandler showSystem = null;
    protected EventHandler showPage = null;
    /// <summary>
    /// Every toolbar passed to SetSystemToolBar, kept so UpdateSystemGui can refresh their pump
    /// buttons later.
    /// </summary>
    private ArrayList systemToolBar = new ArrayList(5);
    protected InstrumentImage instrumentImage = null;
    protected string instrumentId = "BSM";
    protected BSMPrimeControl bsmPrimeControl = null;
    protected UserControl bsmEquilControl = null;
    private bool startupWashColumn = false;
    /// <summary>
    /// True until LoadForms has finished once; while true, LoadForms takes iParentForm from
    /// parentForm.
    /// </summary>
    protected bool firstPass = true;
    private BSMFormManagerCompatibility compat = null;
    /// <summary>
    /// Cached version checks; null means IcsVersion has not yet been consulted for that check.
    /// </summary>
    private bool? _IsServer140 = null;
    private bool? _IsServer145 = null;
    private bool? _IsServer150 = null;
    private bool? _IsServer160 = null;
    private string _ClientVersion = null;
    private string _ServerVersion = null;
    private bool? _IsServer171 = null;

    #region form managment and form callbacks
    /// <summary>
    /// Binds this manager to one instrument. The remote interface is looked up by id, wrapped by
    /// the compatibility helper, and given the display name. Example: instId "BSM#X12" gives
    /// IndexOf 3, and Remove(0, 4) leaves serialNumber "X12".
    /// </summary>
    public void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler)
    {
      instrumentId = instId;
      parentForm = mdiParentForm;
      showSystem = showSystemHandler;
      showPage = showPageHandler;
      iRemoteBSM = (IRemoteBSM)Globals.Remote.GetRemoteInterface(instId);
      compat = new BSMFormManagerCompatibility(this, instrumentId, iRemoteBSM);
      // TopFormNodeName reads useLongName and serialNumber, so the name sent here depends on
      // whether UseLongName was set beforehand.
      iRemoteBSM.ProductName = TopFormNodeName;
      SystemParameters.SetValue("IsNano", iRemoteBSM.IsNanoPump);
      
      // set serialNumber (format is still type#serialNumber)
      int i = instId.IndexOf("#");
      // A '#' at index 0, or no '#' (IndexOf -1), leaves serialNumber empty.
      if (i > 0)
        serialNumber = instId.Remove(0, i+1);
    }

    /// <summary>
    /// Keys are English names joined by '|', matching the culture-invariant Name values that
    /// GetSubSystemNavigatorNode gives the tree nodes.
    /// </summary>
    public void RegisterCallbacks(ConsoleTreeView navigatorTree)
    {
      using (new EnglishResourceContext())
      {
        navigatorTree.SetCallback(TopFormNodeName, new ConsoleTreeView.TreeViewDelegate(ShowBSMTopForm));
        navigatorTree.SetCallback(TopFormNodeName + "|" + Resources.GetString("InteractiveDisplayName"), new ConsoleTreeView.TreeViewDelegate(ShowBSMSchematicForm));
        navigatorTree.SetCallback(TopFormNodeName + "|" + Resources.GetString("PerformanceName"), new ConsoleTreeView.TreeViewDelegate(ShowBSMPerformanceForm));
      }
    }

    /// <summary>
    /// Builds a top node with two children. Their Text uses the current culture, while their Name
    /// uses English so the RegisterCallbacks keys match whatever the UI language is.
    /// </summary>
    public TreeNode GetSubSystemNavigatorNode(string configuration)
    {
      // Caching the localized names here also makes them available to ShowForm and to the
      // schematic caption.
      interactiveNodeNameResource = interactiveNodeNameResource ?? Resources.GetString("InteractiveDisplayName");
      TreeNode interactiveNode = new TreeNode(interactiveNodeNameResource);
      performanceNameResource = performanceNameResource ?? Resources.GetString("PerformanceName");
      TreeNode performanceNode = new TreeNode(performanceNameResource);
      TreeNode[] subNodes = new TreeNode[] { interactiveNode, performanceNode };
      TreeNode topNode = new TreeNode(TopFormNodeName, subNodes);
      // The tag carries the instrument and the RenameRoles custom flag from Identity.
      topNode.Tag = new NavigatorTag((IInstrumentBase2)Instrument, Identity.Info().GetCustomBool("RenameRoles"));

      // node names are the english (culture invariant) names
      using (new EnglishResourceContext())
      {
        interactiveNode.Name = Resources.GetString("InteractiveDisplayName");
        performanceNode.Name = Resources.GetString("PerformanceName");
        topNode.Name = TopFormNodeName;
      }
      return topNode;
    }

    /// <summary>
    /// Creates any missing form under the lock. The top form is built first because the schematic
    /// and performance forms take it as a constructor argument. Toolbar clicks go to the showSystem
    /// handler given to Initialize.
    /// </summary>
    public virtual void LoadForms()
    {
      // parentForm must implement IParentForm; the Show methods rely on iParentForm for painting
      // and captions.
      if (firstPass) iParentForm = (IParentForm)parentForm;

      lock (syncObject)
      {
        if (bsmTopForm == null)
        {
          bsmTopForm = new BinarySolventManagerTopForm(iRemoteBSM);
          bsmTopForm.MdiParent = parentForm;
          bsmTopForm.Dock = DockStyle.Fill;

          bsmTopForm.toolbar.ToolButtonClick += showSystem;
        }

        if (bsmSchematicForm == null)
        {
          bsmSchematicForm = new CoreBSMSchematicForm(iRemoteBSM, bsmTopForm);
          bsmSchematicForm.MdiParent = parentForm;
          bsmSchematicForm.Dock = DockStyle.Fill;

          bsmSchematicForm.toolbar.ToolButtonClick += showSystem;
          // Clicks on the schematic's autosampler image go to the page handler instead of the
          // system handler.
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

      firstPass = false;
    }

    /// <summary>
    /// Returns the localized BSM name, or that name followed by the serial number formatted through
    /// the SerialNumberFormat resource when UseLongName is true. The long form is built once, so
    /// serial changes after the first read do not show up.
    /// </summary>
    public string TopFormNodeName // Very Important - loc system resource
    {
      get
      {
        bsmNameResource = bsmNameResource ?? Resources.GetString("BSMName");
        if (useLongName)
        {
          // local-ize the string format "#{0}" - it was Culture invariant
          if (bsmLongNameResource == null)
          {
            string format = Resources.GetString("SerialNumberFormat");
            string serialNumberName = string.Format(format, serialNumber);
            bsmLongNameResource = bsmNameResource + serialNumberName;
          }
          return bsmLongNameResource;
        }
        else
          return bsmNameResource;
      }
    }

    public bool UseLongName
    {
      set { useLongName = value; }
    }

    /// <summary>
    /// The interactive and performance names compared here are only set once
    /// GetSubSystemNavigatorNode has run.
    /// </summary>
    public void ShowForm(string formName)
    {
      if (formName == TopFormNodeName)
        ShowBSMTopForm();
      else if (formName == interactiveNodeNameResource)
        ShowBSMSchematicForm();
      else if (formName == performanceNameResource)
        ShowBSMPerformanceForm();
    }

    /// <summary>
    /// One extra form name, taken from the Bottles custom string in Identity.
    /// </summary>
    public string[] AdditionalForms
    {
      get
      {
        return new string[] { Identity.Info().GetCustomString("Bottles") };
      }
    }
    #endregion

    #region ISystemFormManager

    /// <summary>
    /// A SystemToolBar gets Pause and Stop only if it lacks them, and those buttons are bound
    /// through role delegates. Pause also carries a FlowControl instance. Any other toolbar always
    /// gets both buttons added with false and plain delegates. In both cases the toolbar is
    /// remembered for UpdateSystemGui.
    /// </summary>
    public void SetSystemToolBar(ConsoleToolBar toolBar)
    {
      SystemToolBar sysToolBar = toolBar as SystemToolBar;
      if (sysToolBar != null)
      {
        if (!sysToolBar.Contains(ConsoleToolBar.ToolButton.Pause))
          toolBar.AddButton(ConsoleToolBar.ToolButton.Pause);
        if (!sysToolBar.Contains(ConsoleToolBar.ToolButton.Stop))
          toolBar.AddButton(ConsoleToolBar.ToolButton.Stop);
        sysToolBar.SetButtonRoleDelegate(ConsoleToolBar.ToolButton.Pause, new RoleDelegate(new ConsoleToolBar.ToolButtonDelegate(BSMGlobals.SetFlow_Click), FlowControl, Instrument as IInstrumentBase2), InstrumentId);
        sysToolBar.SetButtonRoleDelegate(ConsoleToolBar.ToolButton.Stop, new RoleDelegate(new ConsoleToolBar.ToolButtonDelegate(BSMGlobals.StopFlow_Click), null, Instrument as IInstrumentBase2), InstrumentId);
      }
      else
      {
        toolBar.AddButton(ConsoleToolBar.ToolButton.Pause, false);
        toolBar.AddButton(ConsoleToolBar.ToolButton.Stop, false);
        toolBar.SetButtonDelegate(ConsoleToolBar.ToolButton.Pause, BSMGlobals.SetFlow_Click, InstrumentId);
        toolBar.SetButtonDelegate(ConsoleToolBar.ToolButton.Stop, BSMGlobals.StopFlow_Click, InstrumentId);
      }
      systemToolBar.Add(toolBar);
    }

    /// <summary>
    /// Adds commands only when the console is a system (IsSystem) and this pump's role index is 0.
    /// The Update handlers refresh enabled and checked states each time the menu is shown.
    /// </summary>
    public void SetSystemMenu(MenuControl systemMenu)
    {
      IInstrumentBase2 pump = Instrument as IInstrumentBase2;
      int roleIndex = pump.RoleIndex;

      // disable menu option if this pump is not the leader
      if (IsSystem && roleIndex == 0)
      {
        MenuCommand menuFlow = new MenuCommand(Resources.GetString("ASMTopForm_MenuSetFlow"));
        MenuCommand menuFlowStop = new MenuCommand(Resources.GetString("ASMTopForm_MenuStopFlow"));
        MenuCommand menuLine1 = new MenuCommand("-");
        MenuCommand menuSysPrepare = null;
        MenuCommand menuSysStartup = new MenuCommand(Resources.GetString("ASMTopForm_MenuSysStartup"));
        MenuCommand menuSysShutdown = new MenuCommand(Resources.GetString("ASMTopForm_MenuSysShutdown"));
        MenuCommand menuWetPrime = new MenuCommand(Resources.GetString("ASMTopForm_MenuWetPrime"));
        MenuCommand menuSealWash = new MenuCommand(Resources.GetString("ASMTopForm_MenuPrimeSealWash"));
        MenuCommand menuLine2 = new MenuCommand("-");
        MenuCommand menuLine3 = new MenuCommand("-");
        // Commands go into the first top-level menu of the system menu.
        MenuCommandCollection menus = systemMenu.MenuCommands[0].MenuCommands;
        IPumpBase3 pump3 = iRemoteBSM as IPumpBase3;
        // Flow commands are added when the remote lacks IPumpBase3, or when it has it and reports
        // itself as primary flow.
        if (pump3 == null)
        {
          // not version 7, add flow commands.
          menus.AddRange(new MenuCommand[] { menuFlow, menuFlowStop, menuLine1 });
        }
        else if (pump3.IsPrimaryFlow)
        {
          // version 7, only add flow commands for primary pump.
          menus.AddRange(new MenuCommand[] { menuFlow, menuFlowStop, menuLine1 });
        }
        IRemoteAutomation ar = Globals.Remote as IRemoteAutomation;
        // Shutdown is offered only when the remote supports automation and its automation server
        // is licensed; Startup is always added.
        if (ar != null && ar.AutomationServer.Licensed)
        {
          menus.AddRange(new MenuCommand[] { menuSysStartup, menuSysShutdown, menuLine2 });
        }
        else
        {
          menus.AddRange(new MenuCommand[] { menuSysStartup, menuLine2 });
        }
        // Wet prime and seal wash prime are offered only when exactly one pump is present.
        if (Globals.HowManyPumps == 1)
        {
          menus.AddRange(new MenuCommand[] { menuWetPrime, menuSealWash, menuLine3 });
        }

        menuFlow.Click += new EventHandler(BSMGlobals.SetFlow_Click);
        menuFlowStop.Click += new EventHandler(BSMGlobals.StopFlow_Click);
        
        // menuSysPrepare is never assigned here, so these guarded lines do nothing.
        if (menuSysPrepare != null)
          menuSysPrepare.Click += new EventHandler(sysPrep_Click);
        menuSysStartup.Click += new EventHandler(sysStartup_Click);
        menuSysShutdown.Click += new EventHandler(sysShutdown_Click);
        menuWetPrime.Click += new EventHandler(OnWetPrimeClick);
        menuSealWash.Click += new EventHandler(OnSealWashPrimeClick);

        menuFlow.Update += new EventHandler(MenuItemOnlineOffline);
        menuFlowStop.Update += new EventHandler(MenuItemOnlineOffline);
        menuWetPrime.Update += new EventHandler(MenuItemOnlineOffline);
        menuSealWash.Update += new EventHandler(MenuItemOnlineOffline);
        menuSealWash.Update += new EventHandler(OnSealWashPrimeUpdate);

        if (menuSysPrepare != null)
          menuSysPrepare.Update += new EventHandler(MenuItemOnlineOffline);
        menuSysStartup.Update += new EventHandler(MenuItemOnlineOffline);
      }
    }

    /// <summary>
    /// In simulation the item is always enabled. Otherwise it follows iRemoteBSM.IsAvailable, and
    /// it is disabled when no remote is bound.
    /// </summary>
    internal void MenuItemOnlineOffline(object sender, EventArgs e)
    {
      if (Globals.Simulation)
      {
        ((MenuCommand)sender).Enabled = true;
        return;
      }

      if (iRemoteBSM != null)
        ((MenuCommand)sender).Enabled = iRemoteBSM.IsAvailable;
      else
        ((MenuCommand)sender).Enabled = false;
    }

    #endregion

    #region IFormManager UpdateSystemGUI

    /// <summary>
    /// Does nothing outside a system. Otherwise it refreshes pump buttons on every registered
    /// toolbar and, if Image has been created, its tooltip and LEDs. The first LED shows "Green"
    /// when online and "Off" otherwise; the second takes the LedState element of the status XML.
    /// </summary>
    public void UpdateSystemGui()
    {
      // Update the system tool bar to reflect the current group of connected pumps
      if (IsSystem)
      {
        // update loaded system toolbars to reflect current system status
        if (systemToolBar != null)
        {
          foreach (ConsoleToolBar toolBar in systemToolBar)
            BSMGlobals.SetPumpButtons(InstrumentId, toolBar);
        }

        // Update instrument image, when connected to a system
        if (instrumentImage != null)
        {
          instrumentImage.ToolTipText = BSMGlobals.RoleName(InstrumentId);

          string pumpProcess = "Off";

          // If pump is online then show green process indicator
          if (BSMGlobals.IsOnline(InstrumentId))
            pumpProcess = "Green";

          string statusXml = BSMGlobals.StatusXml(InstrumentId);
          // An empty or null status string leaves the LEDs unchanged.
          if (!string.IsNullOrEmpty(statusXml))
          {
            XmlDocument xmlFile = new XmlDocument();
            xmlFile.LoadXml(statusXml);
            XmlNode rootNode = xmlFile.DocumentElement;
            instrumentImage.UpdateLedStates(new string[] { pumpProcess, rootNode["LedState"].InnerText });
          }
        }
      }
    }
    #endregion

    #region IRemoteScriptInterface

    /// <summary>
    /// Picks a converter from the root element name of a leak-test log and returns true with the
    /// text. Unknown roots and any parse or conversion exception both give "" and false.
    /// </summary>
    public bool XmlToText(string xmlIn, out string textOut)
    {
      bool ret = false;

      try
      {
        XmlDocument xmlFile = new XmlDocument();
        // A null resolver keeps LoadXml from fetching any external DTDs or entities that the input
        // references.
        xmlFile.XmlResolver = null;
        xmlFile.LoadXml(xmlIn);
        XmlNode rootNode = xmlFile.DocumentElement;

        if (rootNode.Name == "AcquityBSMStaticDecayTest")
        {
          // convert a static decay test log to text
          // indent level = 0, 0 space
          textOut = BSMStaticDecayTest.XmlToText(0, xmlIn);
          ret = true;
        }
        else if (rootNode.Name == "AcquityBSMDynamicLeakTest")
        {
          // convert a dynamic leak test log to text
          // indent level = 0, 0 space
          textOut = BSMDynamicLeakTest.XmlToText(0, xmlIn);
          ret = true;
        }
        else if (rootNode.Name == "AcquityBSMLeakTest")
        {
          textOut = CoreBSMLeakTest.XmlToText(xmlIn);
          ret = true;
        }
        else
        {
          textOut = "";
          ret = false;
        }
      }
      catch
      {
        textOut = "";
        ret = false;
      }

      return ret;
    }
    #endregion

    #region form managers

    /// <summary>
    /// Each read builds, connects and configures a new control panel, passing the current console
    /// arguments to ConnectToServer.
    /// </summary>
    public UserControl ControlPanel
    {
      get
      {
        BSM140ControlPanel bsmControlPanel = new BSM140ControlPanel(instrumentId);
        bsmControlPanel.RoundedCorners = true;
        bsmControlPanel.ConnectToServer(ConsoleArguments);
        bsmControlPanel.SetConfig(instrumentId);
        return bsmControlPanel;
      }
    }

    /// <summary>
    /// The panel is sized to the given height and width. The control sits at (-3, -2), so its left
    /// 3 and top 2 pixels fall outside the viewport.
    /// </summary>
    public Panel ControlPanelViewPort(int height, int width)
    {
      Panel viewPort = new Panel();
      viewPort.Height = height;
      viewPort.Width = width;
      UserControl cpControl = ControlPanel;
      cpControl.Left = -3;
      cpControl.Top = -2;
      viewPort.Controls.Add(cpControl);
      return viewPort;
    }

    /// <summary>
    /// The StatusControl custom string chooses the small control only on an exact
    /// "BSMStatusControl" match; any other value gives the large one.
    /// </summary>
    public UserControl StatusControl
    {
      get
      {
        UserControl myStatusControl = null;
        if (Identity.Info().GetCustomString("StatusControl") == "BSMStatusControl")
          myStatusControl = new BSMStatusControl(iRemoteBSM);
        else
          myStatusControl = new BSMStatusControlLarge(iRemoteBSM);
        return myStatusControl;
      }
    }

    public ICounterControl[] CounterControls
    {
      get
      {
        BSMLitersPumpedCounterControl bsmStatusControl = new BSMLitersPumpedCounterControl();
        bsmStatusControl.RemoteBSM = iRemoteBSM;

        if (counterControls == null)
        {
          counterControls = new ICounterControl[] { bsmStatusControl };
        }
        return counterControls;
      }
    }

    /// <summary>
    /// The status XML is parsed before the array is built, so a bad or missing status leaves the
    /// array null. The exception is logged and null is returned, and the next read tries again.
    /// </summary>
    public LeakDetectorUserControl[] LeakDetControls
    {
      get
      {
        try
        {
          string statusXml = iRemoteBSM.StatusXml;
          XmlDocument xmlFile = new XmlDocument();
          xmlFile.LoadXml(statusXml);
          XmlNode rootNode = xmlFile.DocumentElement;
          if (leakDetControls == null)
          {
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
        catch (Exception e2)
        {
          TraceLog.WriteException( e2, "BSMFormManager" );
        }
        return leakDetControls;

      }
    }

    /// <summary>
    /// Builds five trackers whose property keys join a prefix with the localized name, for example
    /// "TrackerVolume" followed by the A1 name. Waste is marked by comparing each name with the
    /// waste resource string. Exceptions are logged and whatever array exists is returned.
    /// </summary>
    public SolventTrackingUserControl[] SolventCounterControls
    {
      get
      {
        try
        {
          if (solventCounterControls == null)
          {
            string wasteNameResource = Resources.GetString("BSMFlowForm_Waste");
            string[] solventCounterName = {
                        Resources.GetString("BSMFlowForm_A1"),
                        Resources.GetString("BSMFlowForm_A2"),
                        Resources.GetString("BSMFlowForm_B1"),
                        Resources.GetString("BSMFlowForm_B2"),
                        wasteNameResource
                    };
            solventCounterControls = new SolventTrackingUserControl[5];
            for (int i = 0; i < 5; i++)
            {
              bool isWasteResource = false;
              if (solventCounterName[i] == wasteNameResource)
              {
                isWasteResource = true;
              }
              IInstrumentBase instrument = iRemoteBSM;
              solventCounterControls[i] = new SolventTrackingUserControl(instrument, isWasteResource);
              solventCounterControls[i].Name = solventCounterName[i];
              solventCounterControls[i].Index = i;
              solventCounterControls[i].TrackerVolume = "TrackerVolume" + solventCounterName[i];
              solventCounterControls[i].TrackerThreshold = "TrackerThreshold" + solventCounterName[i];
              solventCounterControls[i].TrackerVolumeCapacity = "TrackerVolumeCapacity" + solventCounterName[i];
              solventCounterControls[i].RemoteSolventTracking = iRemoteBSM as IRemoteSolventTracking;
            }
          }
        }
        catch (Exception e2)
        {
          TraceLog.WriteException( e2, "BSMFormManager" );
        }
        return solventCounterControls;
      }
    }

    public IInstrumentBase Instrument
    {
      get { return iRemoteBSM; }
    }

    /// <summary>
    /// Created on first access, named after the remote instrument; UpdateSystemGui uses it only
    /// after this has run.
    /// </summary>
    public InstrumentImage Image
    {
      get
      {
        if (instrumentImage == null)
        {
          instrumentImage = new BsmInstrumentImage(iRemoteBSM.Name);
        }
        return instrumentImage;
      }
    }

    public string InstrumentId
    {
      get { return instrumentId; }
    }

    #endregion

    #region methods
    /// <summary>
    /// Example: role "Pump 2" and caption "BSM" give "Pump 2 - BSM". An empty role, or one equal to
    /// the caption, leaves the caption unchanged.
    /// </summary>
    private string PrefixRoleName(string caption)
    {
      // preceed the role name to the caption for all tabs when the  
      // BSM is operating in a multi-BSM LC system.
      string rolename = ((IInstrumentBase2)Instrument).RoleName;
            
      if (!string.IsNullOrEmpty(rolename) && rolename != caption)  // if rolename is the same as the caption then don't prepend
        caption = rolename + " - " + caption;
      return caption;
    }

    /// <summary>
    /// Loads the forms under a wait cursor, restored in finally even if loading throws. The form is
    /// then shown with painting frozen, and the MDI caption is set to the role-prefixed name.
    /// </summary>
    private void ShowBSMTopForm()
    {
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
        iParentForm.FreezePainting = true;
        bsmTopForm.Show();
        bsmTopForm.BringToFront();
        iParentForm.FreezePainting = false;
        iParentForm.SetFormCaption(PrefixRoleName(TopFormNodeName));  
      }
    }

    /// <summary>
    /// Same sequence as the top form. The caption adds the interactive node name, and the parent is
    /// resized for the schematic.
    /// </summary>
    private void ShowBSMSchematicForm()
    {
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
        iParentForm.SetFormCaption(PrefixRoleName(TopFormNodeName) + " " + interactiveNodeNameResource);
        iParentForm.SetSchematicSize();
      }
    }

    /// <summary>
    /// Same sequence as the top form. The caption adds the localized performance name, and the
    /// parent is resized for the schematic.
    /// </summary>
    private void ShowBSMPerformanceForm()
    {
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

    #region system prime script functions

    /// <summary>
    /// Passes the wet prime request to the top form's static handler for this remote.
    /// </summary>
    public void OnWetPrimeClick(object sender, EventArgs e)
    {
      BinarySolventManagerTopForm.WetPrimeRequested(iRemoteBSM);
    }

    private void OnSealWashPrimeClick(object sender, EventArgs e)
    {
      // This now means start 'Prime Seal Wash' when stopped/running, or exit it when running.
      BinarySolventManagerTopForm.SealWashPrimeRequested(iRemoteBSM);
    }

    /// <summary>
    /// Reads the live status XML on every call. True only when SealWashState equals the server
    /// enumeration text for the priming state; false without a remote or status.
    /// </summary>
    private bool IsSealWashPriming()
    {
      // Check 'SealWashState' for 'SealWashStatePriming'
      bool isPriming = false;
      if (iRemoteBSM != null)
      {
        string statusXml = iRemoteBSM.StatusXml;
        if (!string.IsNullOrEmpty(statusXml))
        {
          XmlDocument xmlFile = new XmlDocument();
          xmlFile.LoadXml(statusXml);
          XmlNode rootNode = xmlFile.DocumentElement;
          isPriming = (rootNode["SealWashState"].InnerText == Resources.GetICSEnumeration("tSealWashState", "SealWashStatePriming_3"));
        }
      }
      return isPriming;
    }

    /// <summary>
    /// Runs on every menu update, so the Seal Wash item's check mark tracks the live priming state.
    /// </summary>
    private void OnSealWashPrimeUpdate(object sender, EventArgs e)
    {
      // Check the menu item when Seal Wash is priming
      MenuCommand mi = sender as MenuCommand;
      mi.Checked = IsSealWashPriming();
    }

    private void sysPrep_Click(object sender, EventArgs e)
    {
      SysPrepForm.RunSysPrep();
    }

    private void sysStartup_Click(object sender, EventArgs e)
    {
      SysStartupForm.RunStartup();
    }

    /// <summary>
    /// The dialog is disposed after it closes; defaults are applied before it is shown.
    /// </summary>
    private void sysShutdown_Click(object sender, EventArgs e)
    {
      using (SysShutdownForm dialog = new SysShutdownForm( true, true ))
      {
        dialog.ApplyDefaults();
        dialog.ShowDialog();
      }
    }

    /// <summary>
    /// Any brand other than "HPLC" counts as a system; SetSystemMenu and UpdateSystemGui depend on
    /// it.
    /// </summary>
    private bool IsSystem
    {
      get { return Brand.Get() != "HPLC"; }
    }

    #endregion

    #region public methods

    /// <summary>
    /// Each read returns a new flow control bound to the instrument, for the Pause button's role
    /// delegate.
    /// </summary>
    public virtual IParameterControl FlowControl
    {
      get
      {
        // Create a flow control object which the flow callback can manipulate
        CoreBSMFlowControl fc = new CoreBSMFlowControl();
        fc.Remote = this.Instrument as IInstrumentBase2;
        return fc;
      }
    }

    public virtual Form FlowForm
    {
      get
      {
        return new BSMFlowForm(iRemoteBSM);
      }
    }

    /// <summary>
    /// Cached. PersistStartupSettings and DefaultStartupSettings cast it to CoreBSMFlowControl, so
    /// overrides must keep that type.
    /// </summary>
    public virtual UserControl EquilControl
    {
      get
      {
        if (bsmEquilControl == null)
          bsmEquilControl = new CoreBSMFlowControl();
        return bsmEquilControl;
      }
    }

    public UserControl CharacterizeControl
    {
      get { return null; }
    }

    public void LoadSettings() { }

    #endregion

    /// <summary>
    /// Cached. The persistence methods cast it to BSMPrimeControl.
    /// </summary>
    public UserControl PrimeControl
    {
      get
      {
        if (bsmPrimeControl == null)
          bsmPrimeControl = new BSMPrimeControl();
        return bsmPrimeControl;
      }
    }

    public UserControl ShutdownControl
    {
      get { return null; }
    }

    #region IFormManager Persistence Manager

    /// <summary>
    /// Only StartupWashColumn is stored, and it is true only for the exact lowercase "true"; "True"
    /// gives false.
    /// </summary>
    public void Set(string parameter, string value)
    {
      if (parameter == "StartupWashColumn")
        startupWashColumn = (value == "true");
      // ignore unknown parameters
    }

    /// <summary>
    /// Returns "true" or "false" for StartupWashColumn, and null for any other name.
    /// </summary>
    public string Get(string parameter)
    {
      if (parameter == "StartupWashColumn")
        return startupWashColumn ? "true" : "false";

      // return null for unknown parameters
      return null;
    }
    #endregion

    public void UpdateData(bool readFromForms)
    {
      // not used
    }

    public bool Validate(out string msg)
    {
      msg = "";

      return true;
    }

    public XmlDocument doc
    {
      get { return new XmlDocument(); }
    }

    public IStartupFormManager CompatStartupFormManager
    {
      get { return compat; }
    }

    /// <summary>
    /// Shutdown options cached by ShutdownOptions; PersistShutdownSettings reads and writes its
    /// element 0.
    /// </summary>
    private ArrayList list = null;
    /// <summary>
    /// Get the shut down options
    /// </summary>
    public ArrayList ShutdownOptions
    {
      // Builds the list once with one StopFlow boolean option. The default value comes from saved
      // shutdown settings, or their defaults, and the prompt comes from the remote type's assembly
      // resources.
      get
      {
        // if this object has cached the ArrayList return it
        if (list == null)
        {
          // get the resource files from the calling assembly
          // MUST be the same assembly - DO NOT use local TypeCode.GetType()
          Assembly assembly = Assembly.GetAssembly(iRemoteBSM.GetType());
          ResourceManager rm = new ResourceManager(assembly.GetName().Name, assembly);

          BSMRemoteShutdownSettings settings = new BSMRemoteShutdownSettings(InstrumentId, true);
          settings.Restore();  // restore from file or use defaults

          // create the local list for the shutdown options
          list = new ArrayList();
          ShutdownOption so = new ShutdownOption();
          so.configId = iRemoteBSM.Name;
          so.name = "StopFlow";
          so.prompt = AcquityResources.GetString("Shutdown_StopFlow", rm);
          so.type = TypeCode.Boolean;
          so.value = settings.Parameters.shutdownStopFlow ? "true" : "false";
          list.Add(so);
        }
        return list;
      }
      // Replacing the list bypasses the built-in StopFlow option; PersistShutdownSettings still
      // expects a ShutdownOption at index 0.
      set { list = value; }
    }

    // Persistence Support
    /// <summary>
    /// Get or set the persisted startup data from/to server
    /// </summary>
    public virtual string PersistStartupSettings(bool toXml, bool isAMT)
    {
      // When toXml is true, values from the prime and equilibration controls are serialized and
      // stored on the server as startup settings. When false, the stored XML is fetched and
      // applied back to those controls. Returns the XML, or null if the remote lacks
      // IRemoteStartup.
      string xmlData = null;
      IRemoteStartup r = iRemoteBSM as IRemoteStartup;

      if (r != null)
      {
        if (toXml)
        {
          // getting data from remote server as xml string
          BSMStartupParameters retrievingData = new BSMStartupParameters();
          ((BSMPrimeControl)PrimeControl).Retrieve(retrievingData);
          ((CoreBSMFlowControl)EquilControl).Retrieve(retrievingData);
          xmlData = retrievingData.ToString();
          r.StoreSettings(isAMT, false, xmlData);
        }
        else
        {
          // retrieving data from server to local app
          // Must do a request and wait for a reply only if
          // clients is associated(generic status) to the remote server

          xmlData = r.RestoreSettings(isAMT, false);
          BSMStartupParameters settingParams = new BSMStartupParameters(xmlData);
          ((BSMPrimeControl)PrimeControl).Apply(settingParams);
          ((CoreBSMFlowControl)EquilControl).Apply(settingParams);
        }
      }
      return xmlData;
    }

    /// <summary>
    /// Get or set the persisted shutdown data from/to server
    /// </summary>
    public string PersistShutdownSettings(bool toXml, bool isAMT)
    {
      // When toXml is true, the StopFlow option is serialized and stored as shutdown settings.
      // When false, the stored value is written back into the option. Returns the XML, or null if
      // the remote lacks IRemoteStartup.
      string xmlData = null;
      IRemoteStartup r = iRemoteBSM as IRemoteStartup;

      if (r != null)
      {
        if (toXml)
        {
          // getting data from remote server as xml string
          BSMShutdownParameters retrievingData = new BSMShutdownParameters();
          retrievingData.shutdownStopFlow = (ShutdownOptions[0] as ShutdownOption).value == "true";
          xmlData = retrievingData.ToString();
          // When stop flow is on, the Detail element under the ShutdownStopFlow setting is given
          // the localized prompt text before storing.
          if (retrievingData.shutdownStopFlow)
          {
            // only need to replace Detail string if it will be displayed
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlData);
            XmlNode detailNode = doc.DocumentElement.SelectSingleNode(
                string.Format("//Settings/Setting[@name='{0}']/Detail", "ShutdownStopFlow"));
            detailNode.InnerText = (ShutdownOptions[0] as ShutdownOption).prompt;
            xmlData = doc.OuterXml;
          }

          r.StoreSettings(isAMT, true, xmlData);
        }
        else
        {
          // retrieving data from server to local app
          // Must do a request and wait for a reply only if
          // clients is associated(generic status) to the remote server
          xmlData = r.RestoreSettings(isAMT, true);
          
          BSMShutdownParameters settingParams = new BSMShutdownParameters(xmlData);
          (ShutdownOptions[0] as ShutdownOption).value = settingParams.shutdownStopFlow ? "true" : "false";
        }
      }
      return xmlData;
    }

    /// <summary>
    /// Return the default startup settings as xml string
    /// </summary>
    /// <returns></returns>
    public virtual string DefaultStartupSettings()
    {
      // return params as string
      BSMStartupParameters p = new BSMStartupParameters();
      ((BSMPrimeControl)PrimeControl).Apply(p);
      ((CoreBSMFlowControl)EquilControl).Apply(p);
      // Returns the serialized startup parameters after passing a fresh parameter object to Apply
      // on the prime and flow controls.
      return p.ToString();
    }

    public string DefaultShutdownSettings()
    {
      return null;
    }

    #region IConsoleArguments Members
    protected string consoleArgs = string.Empty;
    public string ConsoleArguments
    {
      get { return consoleArgs; }
      set { consoleArgs = value; }
    }

    public bool ShowInConsole
    {
      get { return true; }
      set { }
    }
    #endregion IConsoleArguments Members

    #region server version
    /// <summary>
    /// Returns the raw IcsVersion text from the configuration XML and splits it into numbers.
    /// Example: "1.45.2" gives major 1 and minor 45, while "2" gives major 2 and minor 0. Parts
    /// that fail to parse stay 0. Any exception is logged and yields null with 0.0.
    /// </summary>
    private string IcsVersion(out int major, out int minor)
    {
      string icsVersion = null;
      minor = major = 0;
      try
      {
        string configXml = iRemoteBSM.ConfigurationXml;
        if (!string.IsNullOrEmpty(configXml))
        {
          XmlDocument xml = new XmlDocument();
          xml.LoadXml(configXml);  // can return exception
          XmlNode node = xml.DocumentElement["IcsVersion"];
          if (node != null)
          {
            icsVersion = node.InnerText;
            if (!string.IsNullOrEmpty(icsVersion))
            {
              string[] e = icsVersion.Split('.');
              int.TryParse(e[0], out major);
              if (e.Length > 1)
                int.TryParse(e[1], out minor);
            }
          }
        }
      }
      catch (Exception e)
      {
        TraceLog.WriteException(e, "BSMFormManager");
        icsVersion = null;
        minor = major = 0;
      }
      return icsVersion;
    }

    #endregion

    #region IStartupFormManager2 Members

    public IStartup Startup
    {
      get { return compat; }
    }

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
    /// True only for exactly 1.40, decided on first read and stored in _IsServer140.
    /// </summary>
    public bool IsServer140
    {
      get
      {
        if (!_IsServer140.HasValue)
        {
          int major, minor;
          string ver = IcsVersion(out major, out minor);
          _IsServer140 = major == 1 && minor == 40;
        }
        return _IsServer140.HasValue ? _IsServer140.Value : false;
      }
    }

    /// <summary>
    /// With orLater, 1.45 or anything newer counts, for example 1.45, 1.90 or 2.0. Without it,
    /// minors 41 to 49 of major 1 count. The answer is stored in _IsServer145 on the first call.
    /// </summary>
    public bool IsServer145(bool orLater)
    {
      if (!_IsServer145.HasValue)
      {
        int major, minor;
        string ver = IcsVersion(out major, out minor);
        if (orLater)
          _IsServer145 = major > 1 || (major == 1 && minor >= 45);
        else
          _IsServer145 = major == 1 && (minor > 40 && minor < 50);
      }
      return _IsServer145.HasValue ? _IsServer145.Value : false;
    }

    /// <summary>
    /// With orLater, 1.50 and above count. Without it, minors 50 to 59 of major 1 count. The answer
    /// is stored on the first call.
    /// </summary>
    public bool IsServer150(bool orLater)
    {
      if (!_IsServer150.HasValue)
      {
        int major, minor;
        string ver = IcsVersion(out major, out minor);
        if (orLater)
          _IsServer150 = major > 1 || (major == 1 && minor >= 50);
        else
          _IsServer150 = major == 1 && minor >= 50 && minor < 60;
      }
      return _IsServer150.HasValue ? _IsServer150.Value : false;
    }

    /// <summary>
    /// With orLater, 1.60 and above count. Without it, minors 60 to 69 of major 1 count. The answer
    /// is stored on the first call.
    /// </summary>
    public bool IsServer160(bool orLater)
    {
      if (!_IsServer160.HasValue)
      {
        int major, minor;
        string ver = IcsVersion(out major, out minor);
        if (orLater)
          _IsServer160 = major > 1 || (major == 1 && minor >= 60);
        else
          _IsServer160 = major == 1 && (minor >= 60 && minor < 70);
      }
      return _IsServer160.HasValue ? _IsServer160.Value : false;
    }

    /// <summary>
    /// Reads the file version of the server executable in the bin directory, named from the product
    /// root. Failures are logged and leave null, and any null or empty result is tried again on the
    /// next read.
    /// </summary>
    public string ClientVersion
    {
      get
      {
        if (string.IsNullOrEmpty(_ClientVersion))
        {
          _ClientVersion = "";
          try
          {
            string fileName = string.Format(@"{0}\{1}Server.exe", AcquitySettings.BinDirectory, Identity.Info().ProductRoot);
            FileVersionInfo v = FileVersionInfo.GetVersionInfo(fileName);
            _ClientVersion = v.FileVersion;
          }
          catch (Exception e)
          {
            TraceLog.WriteException(e, "BSMFormManager");
            _ClientVersion = null;
          }
        }
        return _ClientVersion;
      }
    }

    /// <summary>
    /// Uses the raw IcsVersion text. A null result is not kept, so later reads query the
    /// configuration again.
    /// </summary>
    public string ServerVersion
    {
      get
      {
        if (string.IsNullOrEmpty(_ServerVersion))
        {
          int major, minor;
          _ServerVersion = IcsVersion(out major, out minor);
        }
        return _ServerVersion;
      }
    }

    #endregion

    public bool IsInitializing
    {
      get { return false; }
    }

    /// <summary>
    /// Maps the ServerLibEnum state onto the remote enum, with Vent becoming Open and anything else
    /// Unknown. Exceptions are logged, and nothing happens without a remote.
    /// </summary>
    public void SetVentValvePosition(ServerLibEnum.VHPVentValveState position)
    {
      if (iRemoteBSM != null)
      {
        try
        {
          VentValvePosition p;
          switch (position)
          {
            case ServerLibEnum.VHPVentValveState.VHPVentPosClosed:
              p = VentValvePosition.Closed;
              break;
            case ServerLibEnum.VHPVentValveState.VHPVentPosSystem:
              p = VentValvePosition.System;
              break;
            case ServerLibEnum.VHPVentValveState.VHPVentPosVent:
              p = VentValvePosition.Open;
              break;
            case ServerLibEnum.VHPVentValveState.VHPVentPosUnknown:
            default:
              p = VentValvePosition.Unknown;
              break;
          }
          iRemoteBSM.SetVentValvePosition(p);
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
    }

    /// <summary>
    /// Pump B maps to PumpB and every other value to PumpA. Returns the remote's result, or false
    /// on exception or without a remote.
    /// </summary>
    public bool PerformStaticDecayTest(float accumulatorTestPressure, float primaryTestPressure, ServerLibEnum.VHPRmtCmdPumpEnum pump)
    {
      if (iRemoteBSM != null)
      {
        try
        {
          Pumps p;
          switch (pump)
          {
            case ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB:
              p = Pumps.PumpB;
              break;
            case ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpA:
            default:
              p = Pumps.PumpA;
              break;
          }
          return iRemoteBSM.PerformStaticDecayTest(accumulatorTestPressure, primaryTestPressure, p);
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
      return false;
    }

    /// <summary>
    /// Uses the same pump mapping as the static decay test. The remote call takes the arguments in
    /// a different order, with the pump last.
    /// </summary>
    public bool PerformDynamicLeakTest(ServerLibEnum.VHPRmtCmdPumpEnum pump, float accumulatorTestPressure, float primaryTestPressure, bool oneHeadTest, bool systemTest, float testTimeMinutes)
    {
      if (iRemoteBSM != null)
      {
        try
        {
          Pumps p;
          switch (pump)
          {
            case ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB:
              p = Pumps.PumpB;
              break;
            case ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpA:
            default:
              p = Pumps.PumpA;
              break;
          }
          return iRemoteBSM.PerformDynamicLeakTest(accumulatorTestPressure, primaryTestPressure, oneHeadTest, systemTest, testTimeMinutes, p);
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
      return false;
    }

    public bool SupportsSystemLeakTest()
    {
      if (iRemoteBSM != null)
      {
        try
        {
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
      return false;
    }

    public bool PerformLeakTest(ServerLibEnum.VHPRmtCmdPumpEnum whichPump, float accTargetPressure, float primeMinutes, ServerLibEnum.VHPNewLeakTestEndPoints endPoint, float testRetriesMax)
    {
      if (iRemoteBSM != null)
      {
        try
        {
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
      return false;
    }

    public bool GetLeakTestResults(out string resultsXml)
    {
      resultsXml = null;
      if (iRemoteBSM != null)
      {
        try
        {
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
      return false;
    }

    public bool TellSMToExitDiagnosticMode()
    {
      if (iRemoteBSM != null)
      {
        try
        {
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
      return false;
    }

    public bool SetFlowRampRate(float flowRampRate)
    {
      //this method is discontinued
      if (iRemoteBSM != null)
      {
        try
        {
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
      return false;
    }

    public bool SetHighPressureLimit(float highPressureLimit)
    {
      //this method is discontinued
      if (iRemoteBSM != null)
      {
        try
        {
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
      return false;
    }

    /// <summary>
    /// Right plunger maps to head B and left or any other value to head A. Backward is kept and any
    /// other direction becomes Forward.
    /// </summary>
    public void MovePlunger(ServerLibEnum.VHPRmtCmdPumpEnum pump, ServerLibEnum.VHPRmtCmdPlungerEnum plunger, ServerLibEnum.VHPRmtCmdDirectionEnum plungerDirection)
    {
      if (iRemoteBSM != null)
      {
        try
        {
          Pumps p;
          switch (pump)
          {
            case ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB:
              p = Pumps.PumpB;
              break;
            case ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpA:
            default:
              p = Pumps.PumpA;
              break;
          }
          Plunger pl;
          switch (plunger)
          {
            case ServerLibEnum.VHPRmtCmdPlungerEnum.VHPRightPlunger:
              pl = Plunger.PumpHeadB;
              break;
            case ServerLibEnum.VHPRmtCmdPlungerEnum.VHPLeftPlunger:
            default:
              pl = Plunger.PumpHeadA;
              break;
          }
          PlungerDirection pd;
          switch (plungerDirection)
          {
            case ServerLibEnum.VHPRmtCmdDirectionEnum.VHPDirectionBackward:
              pd = PlungerDirection.Backward;
              break;
            case ServerLibEnum.VHPRmtCmdDirectionEnum.VHPDirectionForward:
            default:
              pd = PlungerDirection.Forward;
              break;
          }
          iRemoteBSM.MovePlunger(p, pl, pd);
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
    }

    public void SetSolventVolume(int id, float value)
    {
      //this method is discontinued
      if (iRemoteBSM != null)
      {
        try
        {
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
    }

    /// <summary>
    /// Switches 1, 2 and 3 map to door, cover and vent. Any other event sets r, so no command is
    /// sent for it.
    /// </summary>
    public void SetSwitchState(ServerLibEnum.VHPEventType sw, bool bOn)
    {
      if (iRemoteBSM != null)
      {
        try
        {
          bool r = false;
          BSMSwitches bs = BSMSwitches.Door;
          switch (sw)
          {
            case ServerLibEnum.VHPEventType.VHPSwitch1Event:
              bs = BSMSwitches.Door;
              break;
            case ServerLibEnum.VHPEventType.VHPSwitch2Event:
              bs = BSMSwitches.Cover;
              break;
            case ServerLibEnum.VHPEventType.VHPSwitch3Event:
              bs = BSMSwitches.Vent;
              break;
            case ServerLibEnum.VHPEventType.VHPNoEvent:
            case ServerLibEnum.VHPEventType.VHPStartRunEvent:
            default:
              r = true;
              break;
          }
          if (!r)
            iRemoteBSM.SetSwitchState(bs, bOn);
        }
        catch (Exception e)
        {
          TraceLog.WriteException(e, "BSMFormManager");
        }
      }
    }

    /// <summary>
    /// With orLater, 1.71 and above count. Without it, only minor 71 of major 1 counts. The answer
    /// is stored on the first call.
    /// </summary>
    public bool IsServer171(bool orLater)
    {
      if (!_IsServer171.HasValue)
      {
        int major, minor;
        string ver = IcsVersion(out major, out minor);
        if (orLater)
          _IsServer171 = major > 1 || (major == 1 && minor >= 71);
        else
          _IsServer171 = major == 1 && (minor >= 71 && minor < 72);
      }
      return _IsServer171.HasValue ? _IsServer171.Value : false;
    }

    /// <summary>
    /// Fetches fresh diagnostic XML on every read and returns null when the remote reports no data.
    /// </summary>
    public object DiagnosticData
    {
      get
      {
        CoreBSMDiagnosticData data = null;
        string XmlString = string.Empty;
        if (iRemoteBSM.GetDiagnosticData(out XmlString))
        {
          data = new CoreBSMDiagnosticData(iRemoteBSM.Name);
          data.Parse(XmlString);
        }
        return data;
      }
    }

    /// <summary>
    /// Returns the XML form of DiagnosticData, or null when no data is available.
    /// </summary>
    public string DetailXml
    {
      get
      {
        string data = null;
        CoreBSMDiagnosticData d = this.DiagnosticData as CoreBSMDiagnosticData;
        if (d != null)
          data = d.GetXml();
        return data;
      }
    }
  }
}
