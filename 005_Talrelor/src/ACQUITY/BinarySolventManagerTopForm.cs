/*
 * Shows live status for a binary solvent manager and hosts its menus, toolbar and maintenance
 * dialogs. The remote-taking constructor builds the controls, menu and toolbar and starts a
 * RealtimeThread that polls about once a second. Each poll raises RealTimeThreadEvent, whose
 * handler fetches status XML. It then raises DisplayStatusDataEvent, whose handler parses that XML
 * into labels, LEDs, alarm text and cached "test running" flags. Activated and Deactivate switch
 * the plot and thread updates on and off, and the first activation also initializes the plot. Menu
 * and toolbar clicks open dialogs or call IRemoteBSM, and the internal static helpers take the
 * remote as an argument so they can run without this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Samples;
using Crownwood.DotNetMagic;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY.Remote;

using Talrelor.ACQUITY.AcquityPlot;


namespace Talrelor.ACQUITY
{
  /// <summary>
  /// Binary Solvent Manager Top Form
  /// </summary>
  [ComVisible(false)]
  public class BinarySolventManagerTopForm : ConsoleForm
	{
		// Backing Variables
		private ConsoleLabel label3;
		/// <summary>
		/// Created only by the remote-taking constructor, which attaches its two events; Dispose
		/// detaches them, and Activated/Deactivate flip its EnableUpdates flag.
		/// </summary>
		private RealtimeThread realtimeThread; // This thread calls back in the form of events and updates status information
		private ConsoleLabel degasserPressure;
    private ConsoleLabel pumpState;
		private ConsoleLabel label4;
		private ConsoleLabel ventValve;
    private ConsolePanel panel2;
		/// <summary>
		/// These five labels are protected so derived forms can reach them, and their Click events
		/// all go to SetFlow, which opens the flow dialog on the field matching the clicked label.
		/// </summary>
		protected ConsoleLabel flowBox;
		protected ConsoleLabel solvent2;
		protected ConsoleLabel solvent1;
		protected ConsoleLabel pct1Box;
		protected ConsoleLabel pct2Box;
    private ConsolePanel panel3;
		private ConsoleLabel label5;
		private ConsoleLabel label10;
		private ConsoleLabel label26;
		private ConsoleLabel minRipple;
		private ConsoleLabel maxRipple;
		private ConsoleLabel deltaRipple;
    private ConsoleGroupBox rippleBox;
    private ConsolePanel ledPanel;
    private ConsoleLabel power;
		private ConsoleLabel label1;
		private ConsoleLabel label6;
    private MenuControl topMenu;
    private ConsoleLabel consoleLabel2;
    private ConsoleLabel consoleLabel3;
    private ConsoleLabel pumpPressureBox;
    private ConsoleLabel stateText;
    private ConsoleLabel alarmText;
    private StatusPlot bsmPlot;
    private ConsoleLabel pressureUnits;
    private ConsoleLabel degasserPressureUnits;
    /// <summary>
    /// Power and status LEDs are internal and are driven only through SetBSMLeds, which receives
    /// them as arguments on every status tick.
    /// </summary>
    internal ConsoleStatusLED powerLed;
    private ConsoleLabel flowUnits;
    /// <summary>
    /// Gets the remote in the constructor and is refreshed by UpdateControl on every non-empty
    /// status tick.
    /// </summary>
    private BSMLitersPumpedCounterControl litersPumpedCounterControl;
    internal ConsoleStatusLED statusLed;
    private LocalizationFilter localizationFilter1;
    /// <summary>
    /// Never added to Controls; it is created before InitializeComponent and used only as a
    /// converter, through StringToMode, when SetBSMLeds maps the LedState text to an LED mode.
    /// </summary>
    private ConsoleStatusLED statusLEDResource;
    private PictureBox alarmHelp;
    private PictureBox degasserStatePictureBox;
    private ToolTip degasserStateToolTip;
    /// <summary>
    /// Wraps the degasser picture box and tooltip; it is created right after InitializeComponent
    /// because both controls must already exist.
    /// </summary>
    private IndicateDegasserState indicateDegasserState;
    /// <summary>
    /// These resource strings start null and are filled on first use with the ?? pattern, so each
    /// lookup happens once per form and is then reused for every later status tick.
    /// </summary>
    private string solventAPrefixResource;
    private string solventBPrefixResource;
    private string functionStaticDecayResource;
    private string functionDynamicLeakResource;
    private string functionLeakResource;
    private string systemStateError5Resource;
    private string systemStateRunning4Resource;
    private string functionInjectingResource;
    private string delimiterResource;
    private string systemStateInitializationResource;
    private string systemStateIdleResource;
    private string moduleInformationCaptionResource;
    /// <summary>
    /// AddMenu compares GetFirmwareVersion against this; a lower parsed version hides the degasser
    /// test menu item.
    /// </summary>
    private const double DEGASSER_CHECK_MIN_FW_VERSION = 1.71;
		
		//Required designer variable.
		private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Set only by the remote-taking constructor and stays null with the parameterless one; the
    /// menu Update handlers treat null as disabled.
    /// </summary>
    protected Talrelor.ACQUITY.Remote.IRemoteBSM iRemoteBSM = null;
    private DateTime lastTime = DateTime.Now;
    /// <summary>
    /// False until the first Activated, which uses it to run plot initialization exactly once.
    /// </summary>
    private bool initialized = false;
    public ConsoleToolBar toolbar = null;
    /// <summary>
    /// Static, so the cached priming text is shared by every instance and by the static
    /// WetPrimeRequested helper.
    /// </summary>
    private static string functionPriming;
    private static string sealWashStatePriming;
    /// <summary>
    /// Refreshed from the Function element on each status tick; the matching menu handlers read
    /// them to show an "already running" message instead of starting a second test.
    /// </summary>
    private bool isBSMStaticDecayTest = false;
    private bool isBSMDynamicLeakTest = false;
    private bool leakTestIsRunning = false;
    private bool degasserTestIsRunning = false;
    private string flowRateText = String.Empty;
    private bool isPriming = false;
    /// <summary>
    /// Backing field for the virtual UpdateSolvent1Label property; while true, each status tick
    /// rewrites the solvent A label.
    /// </summary>
    private bool updateSolvent1Label = true;
    /// <summary>
    /// Holds -1 when the current alarm has no help page; otherwise it holds the alarm's TypeValue,
    /// which picks the page opened by alarmHelp_Click.
    /// </summary>
    private int alarmID = -1;
    /// <summary>
    /// The help topic restored after an alarm help page has been shown.
    /// </summary>
    private string helpKeyword = "/Preparing_the_Quaternary_Solvent_Manager/specifying_solvent_composition_and_flow_rate.htm";
    private IdentityInfo identityInfo = Identity.Info();
    /// <summary>
    /// Holds the last degasser health-check text so the degasser image is redrawn only when that
    /// text changes between ticks.
    /// </summary>
    private string previousDegasserHealthCheck = string.Empty;
    /// <summary>
    /// Filled lazily by the InstrumentID getter from the remote's Name.
    /// </summary>
    private string instrumentID = "";

    /// <summary>
    /// Builds the controls and runs Customize, but creates no remote link, menu, toolbar or polling
    /// thread.
    /// </summary>
    public BinarySolventManagerTopForm()
    {
      try
      {
        InitializeComponent();

        Customize();
      }
      catch (Exception ex)
      {
        // Failures are logged and not rethrown, so a failed build leaves a partly built form
        // rather than an exception for the caller.
        TraceLog.WriteException(ex);
      }
    }

    // Constructor arguments specific to this form
    public BinarySolventManagerTopForm(Talrelor.ACQUITY.Remote.IRemoteBSM iRemote)			// ASM Console
		{
      try
      {
        // Must exist before the first status tick, since SetBSMLeds calls StringToMode on it.
        statusLEDResource = new ConsoleStatusLED();
        // Assigned before AddMenu and AddToolbar, which both read iRemoteBSM.Name.
        iRemoteBSM = iRemote;

        InitializeComponent();
        // InitializeComponent has to run first because this wraps the picture box and tooltip it
        // creates.
        indicateDegasserState = new IndicateDegasserState(degasserStatePictureBox, degasserStateToolTip);
        
        litersPumpedCounterControl.RemoteBSM = this.iRemoteBSM;
        // AddMenu wires items to bsmPlot handlers, so it needs the plot created above; it returns
        // the control it also adds to the form.
        topMenu = this.AddMenu(this, iRemote);
        toolbar = this.AddToolbar(this); // This function adds the icons to the toolbar at the top

        // Overrides the designer's axis text with the localized time-unit string.
        bsmPlot.XAxisLabel = Resources.GetString("BSMTopForm_GraphTimeUnits");

        // Set the fonts
        topMenu.BackColor = ConsoleStyles.GetColor(BackgroundStyleType.Background);
        // Menu font and background are applied here because the menu is created in code rather
        // than by the designer.
        ConsoleStyles.ChangeFont(topMenu, FontStyleType.ControlTitle);
        ConsoleStyles.ChangeBackground(topMenu, BackgroundStyleType.Background);

        ConsoleStyles.ChangeBackground(this, BackgroundStyleType.Background);
        ConsoleStyles.ChangeBackground(bsmPlot, BackgroundStyleType.TypeA);
        ConsoleStyles.ChangeFont(this, FontStyleType.ControlTitle);
        
        // Runs after the menu and toolbar exist, so an override can adjust them, but before the
        // thread is created.
        Customize(); // This function is virtual and usually overridden by new  construction

        // Create the thread that calls back with the current status information
        realtimeThread = new RealtimeThread(this);
        // Sets the interval to 1000 ms; each cycle raises RealTimeThreadEvent to fetch status and
        // DisplayStatusDataEvent to show it.
        realtimeThread.PollingIntervalMs = 1000;
        realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
        realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
      }
      catch (Exception ex)
      {
        TraceLog.WriteException(ex);
      }
    }

		/// <summary>
		/// Stops plot and thread updates and detaches both thread events before the base dispose,
		/// so no late poll reaches controls being torn down.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
      // Disable/delete these threads that call back
      try
      {
        bsmPlot.EnableUpdates = false;

        realtimeThread.EnableUpdates = false;
        // Removing with a new delegate works because delegate equality compares the target and the
        // method, not the instance.
        realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
        realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);

        if (disposing)
        {
          if (components != null)
          {
            components.Dispose();
          }
        }
        // Runs inside the try, so any exception here is logged instead of propagated.
        base.Dispose(disposing);
      }
      catch (Exception ex)
      {
        TraceLog.WriteException(ex);
      }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BinarySolventManagerTopForm));
            this.label3 = new Talrelor.ACQUITY.ConsoleLabel();
            this.degasserPressure = new Talrelor.ACQUITY.ConsoleLabel();
            this.pumpState = new Talrelor.ACQUITY.ConsoleLabel();
            this.bsmPlot = new Talrelor.ACQUITY.StatusPlot();
            this.ledPanel = new Talrelor.ACQUITY.ConsolePanel();
            this.power = new Talrelor.ACQUITY.ConsoleLabel();
            this.statusLed = new Talrelor.ACQUITY.ConsoleStatusLED();
            this.powerLed = new Talrelor.ACQUITY.ConsoleStatusLED();
            this.label4 = new Talrelor.ACQUITY.ConsoleLabel();
            this.ventValve = new Talrelor.ACQUITY.ConsoleLabel();
            this.panel2 = new Talrelor.ACQUITY.ConsolePanel();
            this.degasserStatePictureBox = new System.Windows.Forms.PictureBox();
            this.label6 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label1 = new Talrelor.ACQUITY.ConsoleLabel();
            this.flowBox = new Talrelor.ACQUITY.ConsoleLabel();
            this.pressureUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.solvent2 = new Talrelor.ACQUITY.ConsoleLabel();
            this.solvent1 = new Talrelor.ACQUITY.ConsoleLabel();
            this.pct1Box = new Talrelor.ACQUITY.ConsoleLabel();
            this.pct2Box = new Talrelor.ACQUITY.ConsoleLabel();
            this.flowUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.degasserPressureUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.ACQUITY.ConsoleLabel();
            this.pumpPressureBox = new Talrelor.ACQUITY.ConsoleLabel();
            this.panel3 = new Talrelor.ACQUITY.ConsolePanel();
            this.litersPumpedCounterControl = new Talrelor.ACQUITY.BSMLitersPumpedCounterControl();
            this.rippleBox = new Talrelor.ACQUITY.ConsoleGroupBox();
            this.label5 = new Talrelor.ACQUITY.ConsoleLabel();
            this.minRipple = new Talrelor.ACQUITY.ConsoleLabel();
            this.label10 = new Talrelor.ACQUITY.ConsoleLabel();
            this.maxRipple = new Talrelor.ACQUITY.ConsoleLabel();
            this.deltaRipple = new Talrelor.ACQUITY.ConsoleLabel();
            this.label26 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel3 = new Talrelor.ACQUITY.ConsoleLabel();
            this.stateText = new Talrelor.ACQUITY.ConsoleLabel();
            this.alarmText = new Talrelor.ACQUITY.ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.alarmHelp = new System.Windows.Forms.PictureBox();
            this.degasserStateToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.degasserPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
            this.ledPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ventValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.degasserStatePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.degasserPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.litersPumpedCounterControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rippleBox)).BeginInit();
            this.rippleBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRipple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxRipple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaRipple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.label3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBold;
            this.label3.DecimalPlaces = -1;
            this.label3.Exclusive = false;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.label3.Offline = false;
            this.label3.TabIndex = 60;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.WordWrap = false;
            // 
            // degasserPressure
            // 
            this.degasserPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.degasserPressure.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.degasserPressure.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBold;
            this.degasserPressure.DecimalPlaces = 2;
            this.degasserPressure.Exclusive = false;
            this.degasserPressure.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.degasserPressure.ForeColor = System.Drawing.Color.Silver;
            this.degasserPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.degasserPressure, "degasserPressure");
            this.degasserPressure.Name = "degasserPressure";
            this.degasserPressure.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.degasserPressure.Offline = true;
            this.degasserPressure.TabIndex = 60;
            this.degasserPressure.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.degasserPressure.WordWrap = false;
            // 
            // pumpState
            // 
            this.pumpState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.pumpState.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Background;
            this.pumpState.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallItalic;
            this.pumpState.DecimalPlaces = -1;
            this.pumpState.Exclusive = false;
            this.pumpState.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pumpState.ForeColor = System.Drawing.Color.Navy;
            this.pumpState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pumpState, "pumpState");
            this.pumpState.Name = "pumpState";
            this.pumpState.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.pumpState.Offline = false;
            this.pumpState.TabIndex = 67;
            this.pumpState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pumpState.WordWrap = false;
            // 
            // bsmPlot
            // 
            this.bsmPlot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bsmPlot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.bsmPlot.ChannelsToShowOnInit = null;
            this.bsmPlot.EnableUpdates = true;
            this.bsmPlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bsmPlot.FullMenu = true;
            this.bsmPlot.GridLinesPerMinorTick = false;
            this.bsmPlot.GridLineStyle = "NONE";
            this.bsmPlot.HoverTimePause = 5000;
            this.bsmPlot.HoverTimeStart = 1500;
            this.bsmPlot.InitialXml = null;
            this.bsmPlot.InWindowForm = false;
            resources.ApplyResources(this.bsmPlot, "bsmPlot");
            this.bsmPlot.MaxPoints = 2000;
            this.bsmPlot.Name = "bsmPlot";
            this.bsmPlot.PenDataLine1 = System.Drawing.Color.MediumBlue;
            this.bsmPlot.PenDataLine10 = System.Drawing.Color.Blue;
            this.bsmPlot.PenDataLine2 = System.Drawing.Color.Blue;
            this.bsmPlot.PenDataLine3 = System.Drawing.Color.Blue;
            this.bsmPlot.PenDataLine4 = System.Drawing.Color.Blue;
            this.bsmPlot.PenDataLine5 = System.Drawing.Color.Blue;
            this.bsmPlot.PenDataLine6 = System.Drawing.Color.Blue;
            this.bsmPlot.PenDataLine7 = System.Drawing.Color.Blue;
            this.bsmPlot.PenDataLine8 = System.Drawing.Color.Blue;
            this.bsmPlot.PenDataLine9 = System.Drawing.Color.Blue;
            this.bsmPlot.PlotId = null;
            this.bsmPlot.PlotImagePath = null;
            this.bsmPlot.PlotLabel = "";
            this.bsmPlot.PropPage = null;
            this.bsmPlot.SampleInterval = 0.001666667F;
            this.bsmPlot.SampleIntervalMs = 100;
            this.bsmPlot.SelectedGrobId = "";
            this.bsmPlot.SessionId = null;
            this.bsmPlot.StartTime = 0F;
            this.bsmPlot.StoreDrawDefInIso = true;
            this.bsmPlot.SystemName = null;
            this.bsmPlot.TabIndex = 11;
            this.bsmPlot.UseScrollBars = false;
            this.bsmPlot.VisibleChromatogramsXml = "";
            this.bsmPlot.WindowMinutes = 10;
            this.bsmPlot.XAxisLabel = "Minutes";
            this.bsmPlot.YAxisLabel = "AU";
            // 
            // ledPanel
            // 
            this.ledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ledPanel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Background;
            this.ledPanel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Normal;
            this.ledPanel.Controls.Add(this.pumpState);
            this.ledPanel.Controls.Add(this.power);
            this.ledPanel.Controls.Add(this.statusLed);
            this.ledPanel.Controls.Add(this.powerLed);
            this.ledPanel.Exclusive = false;
            this.ledPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.ledPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledPanel, "ledPanel");
            this.ledPanel.Name = "ledPanel";
            this.ledPanel.Offline = false;
            this.ledPanel.RoundedCorners = true;
            this.ledPanel.TabIndex = 72;
            // 
            // power
            // 
            this.power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.power.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Background;
            this.power.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallItalic;
            this.power.DecimalPlaces = -1;
            this.power.Exclusive = false;
            this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.power.ForeColor = System.Drawing.Color.Navy;
            this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.power, "power");
            this.power.Name = "power";
            this.power.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.power.Offline = false;
            this.power.TabIndex = 74;
            this.power.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.power.WordWrap = false;
            // 
            // statusLed
            // 
            resources.ApplyResources(this.statusLed, "statusLed");
            this.statusLed.Mode = Talrelor.ACQUITY.LED.Mode.Off;
            this.statusLed.Name = "statusLed";
            this.statusLed.TabIndex = 167;
            this.statusLed.TabStop = false;
            // 
            // powerLed
            // 
            resources.ApplyResources(this.powerLed, "powerLed");
            this.powerLed.Mode = Talrelor.ACQUITY.LED.Mode.Off;
            this.powerLed.Name = "powerLed";
            this.powerLed.TabIndex = 168;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label4.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.label4.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBold;
            this.label4.DecimalPlaces = -1;
            this.label4.Exclusive = false;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.SlateGray;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.label4.Offline = false;
            this.label4.TabIndex = 74;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.WordWrap = false;
            // 
            // ventValve
            // 
            this.ventValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.ventValve.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.ventValve.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BigBoldRed;
            this.ventValve.DecimalPlaces = -1;
            this.ventValve.Exclusive = false;
            this.ventValve.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.ventValve.ForeColor = System.Drawing.Color.Silver;
            this.ventValve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.ventValve, "ventValve");
            this.ventValve.Name = "ventValve";
            this.ventValve.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.ventValve.Offline = true;
            this.ventValve.TabIndex = 75;
            this.ventValve.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ventValve.WordWrap = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.panel2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldItalic;
            this.panel2.Controls.Add(this.degasserStatePictureBox);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.flowBox);
            this.panel2.Controls.Add(this.pressureUnits);
            this.panel2.Controls.Add(this.solvent2);
            this.panel2.Controls.Add(this.solvent1);
            this.panel2.Controls.Add(this.pct1Box);
            this.panel2.Controls.Add(this.pct2Box);
            this.panel2.Controls.Add(this.flowUnits);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.degasserPressure);
            this.panel2.Controls.Add(this.degasserPressureUnits);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.ventValve);
            this.panel2.Controls.Add(this.consoleLabel2);
            this.panel2.Controls.Add(this.pumpPressureBox);
            this.panel2.Exclusive = false;
            this.panel2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.panel2.ForeColor = System.Drawing.Color.SlateGray;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.panel2.Offline = false;
            this.panel2.RoundedCorners = true;
            this.panel2.TabIndex = 77;
            // 
            // degasserStatePictureBox
            // 
            resources.ApplyResources(this.degasserStatePictureBox, "degasserStatePictureBox");
            this.degasserStatePictureBox.Name = "degasserStatePictureBox";
            this.degasserStatePictureBox.TabIndex = 161;
            this.degasserStatePictureBox.TabStop = false;
            this.degasserStatePictureBox.Visible = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label6.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.label6.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldUnderline;
            this.label6.DecimalPlaces = -1;
            this.label6.Exclusive = false;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.SlateGray;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.label6.Offline = false;
            this.label6.TabIndex = 126;
            this.label6.WordWrap = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.label1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldUnderline;
            this.label1.DecimalPlaces = -1;
            this.label1.Exclusive = false;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.SlateGray;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.label1.Offline = false;
            this.label1.TabIndex = 125;
            this.label1.WordWrap = false;
            // 
            // flowBox
            // 
            this.flowBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.flowBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.flowBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldUnderline;
            this.flowBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.flowBox.DecimalPlaces = 3;
            this.flowBox.Exclusive = false;
            this.flowBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.flowBox.ForeColor = System.Drawing.Color.Silver;
            this.flowBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.flowBox, "flowBox");
            this.flowBox.Name = "flowBox";
            this.flowBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.flowBox.Offline = true;
            this.flowBox.TabIndex = 29;
            this.flowBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.flowBox.WordWrap = false;
            this.flowBox.Click += new System.EventHandler(this.SetFlow);
            // 
            // pressureUnits
            // 
            this.pressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.pressureUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldUnderline;
            this.pressureUnits.DecimalPlaces = -1;
            this.pressureUnits.Exclusive = false;
            this.pressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pressureUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.pressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pressureUnits, "pressureUnits");
            this.pressureUnits.Name = "pressureUnits";
            this.pressureUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.pressureUnits.Offline = false;
            this.pressureUnits.TabIndex = 38;
            this.pressureUnits.WordWrap = false;
            // 
            // solvent2
            // 
            this.solvent2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.solvent2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldUnderline;
            this.solvent2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.solvent2.DecimalPlaces = -1;
            this.solvent2.Exclusive = false;
            this.solvent2.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.solvent2.ForeColor = System.Drawing.Color.Silver;
            this.solvent2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent2, "solvent2");
            this.solvent2.Name = "solvent2";
            this.solvent2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.solvent2.Offline = true;
            this.solvent2.TabIndex = 49;
            this.solvent2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.solvent2.WordWrap = false;
            this.solvent2.Click += new System.EventHandler(this.SetFlow);
            // 
            // solvent1
            // 
            this.solvent1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.solvent1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldUnderline;
            this.solvent1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.solvent1.DecimalPlaces = -1;
            this.solvent1.Exclusive = false;
            this.solvent1.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.solvent1.ForeColor = System.Drawing.Color.Silver;
            this.solvent1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent1, "solvent1");
            this.solvent1.Name = "solvent1";
            this.solvent1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.solvent1.Offline = true;
            this.solvent1.TabIndex = 47;
            this.solvent1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.solvent1.WordWrap = false;
            this.solvent1.Click += new System.EventHandler(this.SetFlow);
            // 
            // pct1Box
            // 
            this.pct1Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct1Box.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.pct1Box.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldUnderline;
            this.pct1Box.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pct1Box.DecimalPlaces = 1;
            this.pct1Box.Exclusive = false;
            this.pct1Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pct1Box.ForeColor = System.Drawing.Color.Silver;
            this.pct1Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct1Box, "pct1Box");
            this.pct1Box.Name = "pct1Box";
            this.pct1Box.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.pct1Box.Offline = true;
            this.pct1Box.TabIndex = 37;
            this.pct1Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pct1Box.WordWrap = false;
            this.pct1Box.Click += new System.EventHandler(this.SetFlow);
            // 
            // pct2Box
            // 
            this.pct2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct2Box.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.pct2Box.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldUnderline;
            this.pct2Box.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pct2Box.DecimalPlaces = 1;
            this.pct2Box.Exclusive = false;
            this.pct2Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pct2Box.ForeColor = System.Drawing.Color.Silver;
            this.pct2Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct2Box, "pct2Box");
            this.pct2Box.Name = "pct2Box";
            this.pct2Box.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.pct2Box.Offline = true;
            this.pct2Box.TabIndex = 36;
            this.pct2Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pct2Box.WordWrap = false;
            this.pct2Box.Click += new System.EventHandler(this.SetFlow);
            // 
            // flowUnits
            // 
            this.flowUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.flowUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.flowUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldUnderline;
            this.flowUnits.DecimalPlaces = -1;
            this.flowUnits.Exclusive = false;
            this.flowUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.flowUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.flowUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.flowUnits, "flowUnits");
            this.flowUnits.Name = "flowUnits";
            this.flowUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.flowUnits.Offline = false;
            this.flowUnits.TabIndex = 52;
            this.flowUnits.WordWrap = false;
            // 
            // degasserPressureUnits
            // 
            this.degasserPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.degasserPressureUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.degasserPressureUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldUnderline;
            this.degasserPressureUnits.DecimalPlaces = -1;
            this.degasserPressureUnits.Exclusive = false;
            this.degasserPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.degasserPressureUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.degasserPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.degasserPressureUnits, "degasserPressureUnits");
            this.degasserPressureUnits.Name = "degasserPressureUnits";
            this.degasserPressureUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.degasserPressureUnits.Offline = false;
            this.degasserPressureUnits.TabIndex = 78;
            this.degasserPressureUnits.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldItalic;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 160;
            this.consoleLabel2.WordWrap = false;
            // 
            // pumpPressureBox
            // 
            this.pumpPressureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pumpPressureBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.pumpPressureBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBold;
            this.pumpPressureBox.DecimalPlaces = 0;
            this.pumpPressureBox.Exclusive = false;
            this.pumpPressureBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pumpPressureBox.ForeColor = System.Drawing.Color.Silver;
            this.pumpPressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pumpPressureBox, "pumpPressureBox");
            this.pumpPressureBox.Name = "pumpPressureBox";
            this.pumpPressureBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.pumpPressureBox.Offline = true;
            this.pumpPressureBox.TabIndex = 160;
            this.pumpPressureBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pumpPressureBox.WordWrap = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.panel3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldItalic;
            this.panel3.Controls.Add(this.litersPumpedCounterControl);
            this.panel3.Controls.Add(this.rippleBox);
            this.panel3.Controls.Add(this.consoleLabel3);
            this.panel3.Exclusive = false;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.panel3.ForeColor = System.Drawing.Color.SlateGray;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.panel3.Offline = false;
            this.panel3.RoundedCorners = true;
            this.panel3.TabIndex = 133;
            // 
            // litersPumpedCounterControl
            // 
            this.litersPumpedCounterControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.litersPumpedCounterControl.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.litersPumpedCounterControl.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Normal;
            this.litersPumpedCounterControl.CounterValue = 0;
            this.litersPumpedCounterControl.Exclusive = false;
            this.litersPumpedCounterControl.Font = new System.Drawing.Font("Courier New", 12F);
            this.litersPumpedCounterControl.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.litersPumpedCounterControl, "litersPumpedCounterControl");
            this.litersPumpedCounterControl.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.litersPumpedCounterControl.Name = "litersPumpedCounterControl";
            this.litersPumpedCounterControl.Offline = false;
            this.litersPumpedCounterControl.RemoteBSM = null;
            this.litersPumpedCounterControl.TabIndex = 161;
            this.litersPumpedCounterControl.Threshold = 0;
            // 
            // rippleBox
            // 
            this.rippleBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.rippleBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.rippleBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBold;
            this.rippleBox.Controls.Add(this.label5);
            this.rippleBox.Controls.Add(this.minRipple);
            this.rippleBox.Controls.Add(this.label10);
            this.rippleBox.Controls.Add(this.maxRipple);
            this.rippleBox.Controls.Add(this.deltaRipple);
            this.rippleBox.Controls.Add(this.label26);
            this.rippleBox.Exclusive = false;
            this.rippleBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rippleBox.ForeColor = System.Drawing.Color.SlateGray;
            resources.ApplyResources(this.rippleBox, "rippleBox");
            this.rippleBox.Name = "rippleBox";
            this.rippleBox.Offline = false;
            this.rippleBox.TabIndex = 131;
            this.rippleBox.TabStop = false;
            this.rippleBox.ToolTip = "";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label5.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.label5.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldUnderline;
            this.label5.DecimalPlaces = -1;
            this.label5.Exclusive = false;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.SlateGray;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.label5.Offline = false;
            this.label5.TabIndex = 0;
            this.label5.WordWrap = false;
            // 
            // minRipple
            // 
            this.minRipple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.minRipple.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.minRipple.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBold;
            this.minRipple.DecimalPlaces = 0;
            this.minRipple.Exclusive = false;
            this.minRipple.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.minRipple.ForeColor = System.Drawing.Color.Silver;
            this.minRipple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.minRipple, "minRipple");
            this.minRipple.Name = "minRipple";
            this.minRipple.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.minRipple.Offline = true;
            this.minRipple.TabIndex = 0;
            this.minRipple.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.minRipple.WordWrap = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label10.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.label10.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldUnderline;
            this.label10.DecimalPlaces = -1;
            this.label10.Exclusive = false;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.SlateGray;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.label10.Offline = false;
            this.label10.TabIndex = 0;
            this.label10.WordWrap = false;
            // 
            // maxRipple
            // 
            this.maxRipple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.maxRipple.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.maxRipple.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBold;
            this.maxRipple.DecimalPlaces = 0;
            this.maxRipple.Exclusive = false;
            this.maxRipple.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.maxRipple.ForeColor = System.Drawing.Color.Silver;
            this.maxRipple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.maxRipple, "maxRipple");
            this.maxRipple.Name = "maxRipple";
            this.maxRipple.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.maxRipple.Offline = true;
            this.maxRipple.TabIndex = 0;
            this.maxRipple.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.maxRipple.WordWrap = false;
            // 
            // deltaRipple
            // 
            this.deltaRipple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.deltaRipple.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.deltaRipple.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBold;
            this.deltaRipple.DecimalPlaces = 0;
            this.deltaRipple.Exclusive = false;
            this.deltaRipple.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.deltaRipple.ForeColor = System.Drawing.Color.Silver;
            this.deltaRipple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.deltaRipple, "deltaRipple");
            this.deltaRipple.Name = "deltaRipple";
            this.deltaRipple.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.deltaRipple.Offline = true;
            this.deltaRipple.TabIndex = 0;
            this.deltaRipple.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.deltaRipple.WordWrap = false;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label26.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.label26.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldUnderline;
            this.label26.DecimalPlaces = -1;
            this.label26.Exclusive = false;
            this.label26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label26.ForeColor = System.Drawing.Color.SlateGray;
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.label26.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.label26.Offline = false;
            this.label26.TabIndex = 0;
            this.label26.WordWrap = false;
            // 
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TypeA;
            this.consoleLabel3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldItalic;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel3.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.TabIndex = 160;
            this.consoleLabel3.WordWrap = false;
            // 
            // stateText
            // 
            this.stateText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.stateText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Background;
            this.stateText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LargeBoldItalicUnderline;
            this.stateText.DecimalPlaces = -1;
            this.stateText.Exclusive = false;
            this.stateText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.stateText.ForeColor = System.Drawing.Color.Navy;
            this.stateText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.stateText, "stateText");
            this.stateText.Name = "stateText";
            this.stateText.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.stateText.Offline = false;
            this.stateText.TabIndex = 160;
            this.stateText.WordWrap = false;
            // 
            // alarmText
            // 
            this.alarmText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.alarmText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Background;
            this.alarmText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LargeBoldItalicHighlight;
            this.alarmText.DecimalPlaces = -1;
            this.alarmText.Exclusive = false;
            this.alarmText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.alarmText.ForeColor = System.Drawing.Color.Red;
            this.alarmText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.alarmText, "alarmText");
            this.alarmText.Name = "alarmText";
            this.alarmText.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Thousands;
            this.alarmText.Offline = false;
            this.alarmText.TabIndex = 161;
            this.alarmText.WordWrap = false;
            // 
            // alarmHelp
            // 
            this.alarmHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alarmHelp.Image = ((System.Drawing.Image)(resources.GetObject("alarmHelp.Image")));
            this.alarmHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.alarmHelp, "alarmHelp");
            this.alarmHelp.Name = "alarmHelp";
            this.alarmHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.alarmHelp.TabIndex = 165;
            this.alarmHelp.TabStop = false;
            this.alarmHelp.Visible = false;
            this.alarmHelp.Click += new System.EventHandler(this.alarmHelp_Click);
            // 
            // degasserStateToolTip
            // 
            this.degasserStateToolTip.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.degasserStateToolTip.IsBalloon = true;
            this.degasserStateToolTip.ShowAlways = true;
            // 
            // BinarySolventManagerTopForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.alarmHelp);
            this.Controls.Add(this.alarmText);
            this.Controls.Add(this.stateText);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ledPanel);
            this.Controls.Add(this.bsmPlot);
            this.ForeColor = System.Drawing.SystemColors.InfoText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BinarySolventManagerTopForm";
            this.Tag = "Pump";
            this.Activated += new System.EventHandler(this.PumpForm_Activated);
            this.Deactivate += new System.EventHandler(this.PumpForm_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.degasserPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
            this.ledPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ventValve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.degasserStatePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.degasserPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.litersPumpedCounterControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rippleBox)).EndInit();
            this.rippleBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRipple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxRipple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaRipple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Maps the clicked label to the dialog's starting field; any other sender, such as the Set
    /// Flow menu item passed through OnMenuSetFlow, falls back to Flow. Nothing happens without a
    /// remote.
    /// </summary>
    protected virtual void SetFlow(object sender, EventArgs e)
    {
      if (iRemoteBSM != null)
      {
        BSMFlowForm.Input inputField = BSMFlowForm.Input.Flow;

        if (sender.Equals(pct2Box))
          inputField = BSMFlowForm.Input.PercentB;
        else if (sender.Equals(pct1Box))
          inputField = BSMFlowForm.Input.PercentA;
        else if (sender.Equals(solvent1))
          inputField = BSMFlowForm.Input.SolventA;
        else if (sender.Equals(solvent2))
          inputField = BSMFlowForm.Input.SolventB;
        else if (sender.Equals(flowBox))
          inputField = BSMFlowForm.Input.Flow;

        // The using block disposes the dialog once ShowSetFlow returns.
        using (BSMFlowForm setFlow = new BSMFlowForm(iRemoteBSM))
        {
          // Copies the remote's nano flag into the dialog before it is shown.
          setFlow.Nano = iRemoteBSM.IsNanoPump;
          setFlow.ShowSetFlow( inputField);
        }
      }
    }

    /// <summary>
    /// Reads the current Function from the remote's status. If it already equals the priming text,
    /// only an information box is shown; otherwise the wet-prime dialog opens and, on OK, PrimePump
    /// receives its minutes and solvent choices. Any exception, such as a missing Function element,
    /// is logged.
    /// </summary>
    internal static void WetPrimeRequested(Talrelor.ACQUITY.Remote.IRemoteBSM iRemote)
    {
      try
      {
        if (iRemote != null)
        {
          XmlDocument doc = new XmlDocument();
          // With no resolver, loading the XML cannot fetch external entities or DTDs.
          doc.XmlResolver = null;
          doc.LoadXml(iRemote.StatusXml);
          XmlNode rootNode = doc.DocumentElement;
          // Filled once into the static field shared with the status handler, which uses the same
          // text to set isPriming.
          functionPriming = functionPriming ?? Resources.GetICSEnumeration("tFunction", "FunctionPriming_1002");

          if (rootNode["Function"].InnerText == functionPriming)
          {
            AcquityMessageBox.Show(Resources.GetString("ASM_PumpAlreadyPrimingMessage"),
              Resources.GetString("BSMWetPrimeForm_Caption"),
              MessageBoxButtons.OK,
              AcquityMessageBox.MessageType.Information);
          }
          else
          {
            using (BSMWetPrimeForm wetPrimeForm = new BSMWetPrimeForm())
            {
              if (wetPrimeForm.ShowDialog() == DialogResult.OK)
                iRemote.PrimePump(wetPrimeForm.TimeMinutes, wetPrimeForm.SolventA, wetPrimeForm.SolventB);
            }
          }
        }
      }
      catch (Exception e)
      {
        TraceLog.WriteException(e);
      }
    }

    /// <summary>
    /// Delegates to the static helper with this form's remote.
    /// </summary>
    void wetPrimeMenu_Click(object sender, EventArgs e)
    {
      WetPrimeRequested(iRemoteBSM);
    }

    // Start of Menu Handlers
    private void OnMenuItemClickedVHPInfo(object sender, EventArgs e)
    {
      // All four fields stay empty strings when PumpConfig is null or empty, and the dialog still
      // opens.
      string serial = "";
      string firmware = "";
      string checksum = "";
      string version = "";
      string pumpConfig = iRemoteBSM.PumpConfig;

      // A non-empty config must carry all four elements; a missing one throws
      // NullReferenceException from InnerText.
      if (pumpConfig != null && pumpConfig != "")
      {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(pumpConfig);
        XmlNode rootNode = doc.DocumentElement;
        serial = rootNode["SerialNumber"].InnerText;
        firmware = rootNode["FirmwareVersion"].InnerText;
        checksum = rootNode["Checksum"].InnerText;
        version = rootNode["IcsVersion"].InnerText;
      }

      // Client and server versions come from the compatibility object keyed by the remote's name.
      IBSMFormManagerCompatibility compat = BSMGlobals.Compat(iRemoteBSM.Name);
      string client = compat.ClientVersion;
      string server = compat.ServerVersion;
      moduleInformationCaptionResource = moduleInformationCaptionResource ?? Resources.GetString("BSM_ModuleInformationCaption");

      using (ModuleInformation dlg = new ModuleInformation(serial, firmware, checksum, client, server))
      {
        dlg.Text = moduleInformationCaptionResource;

        // Only an OK result writes the dialog's new serial number back to the instrument.
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          iRemoteBSM.SetSerialNumber(dlg.NewSerialNumber);
        }
      }
    }

    /// <summary>
    /// Runs once per poll with the status object. It parses the XML and refreshes every readout. A
    /// missing element throws, is logged by the catch, and leaves the remaining labels unchanged
    /// until the next tick.
    /// </summary>
    protected void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
    {
      // Offline is recomputed first because SetBSMLeds and the toolbar below both depend on it.
      try
      {
        // Determine if offline
        Offline = !InstrumentGlobals<IRemoteBSM>.IsOnline(InstrumentID);

        // Set Toolbar
        toolbar.SetButtonImage(ConsoleToolBar.ToolButton.ToolButtonRealTime, bsmPlot.EnableUpdates ? 1 : 0);
        // The realtime button image shows 1 while plot updates are enabled and 0 otherwise, and
        // the button is disabled while offline.
        toolbar.EnableButton(ConsoleToolBar.ToolButton.ToolButtonRealTime, !Offline);

        // parse the node
        String statusXml = oStatusXml as string;

        // A null or non-string status takes the else branch, which turns both LEDs off and leaves
        // the other labels as they were.
        if(!String.IsNullOrEmpty(statusXml))
        {
          XmlDocument doc = new XmlDocument();
          doc.XmlResolver = null;
          doc.LoadXml(statusXml);
          XmlNode rootNode = doc.DocumentElement;

          // Get the alarms node
          XmlNode alarms = rootNode["LedAlarm"];

          // The DegasserHealthCheckStatus element is read only when the server check passes, so
          // older servers need not supply it.
          if (BSMGlobals.IsServer171(true, iRemoteBSM.Name))
          {
            string degasserHealthCheckStatus = rootNode["DegasserHealthCheckStatus"].InnerText;
            if (!previousDegasserHealthCheck.Equals(degasserHealthCheckStatus))
            {
              previousDegasserHealthCheck = degasserHealthCheckStatus;
              // The picture is updated only when the text differs from the previous tick.
              IndicateDegasserState.DegasserStateEnum degStatus = indicateDegasserState.ReturnTheDegasserStateEnum(degasserHealthCheckStatus);
              indicateDegasserState.ShowDegasserStateImage(degStatus);
            }
          }

          // If local state is not online then the manager was just put online to we need to set it
          if (!Offline)
            Exclusive = (rootNode["IsExclusive"].InnerText == "true");

          // Update solvent labels
          if (UpdateSolvent1Label)
          {
            // Skipped when a derived form turns UpdateSolvent1Label off, so its own solvent A text
            // is not overwritten.
            solventAPrefixResource = solventAPrefixResource ?? Resources.GetString("SolventAPrefix");
            solvent1.Text = solventAPrefixResource + rootNode["SolventSelectA"].InnerText;
          }
          solventBPrefixResource = solventBPrefixResource ?? Resources.GetString("SolventBPrefix");
          solvent2.Text = solventBPrefixResource + rootNode["SolventSelectB"].InnerText;

          // Update the Pump State
          flowBox.Text = rootNode["Flow"].InnerText;
          // Keeps the raw flow text from this tick in flowRateText.
          flowRateText = flowBox.Text;

          // Update the LEDs
          SetBSMLeds(this, doc, powerLed, statusLed);

          // Update the buttons
          BSMGlobals.SetPumpButtons(InstrumentID, toolbar);

          // Update the percents
          pct1Box.Text = rootNode["CompositionA"].InnerText;
          // Composition labels take the raw element text, with no localization applied.
          pct2Box.Text = rootNode["CompositionB"].InnerText;

          // Update the pressure
          pumpPressureBox.Text = Globals.LocalizePressure(rootNode["Pressure"].InnerText);

          // Update the vent valve
          ventValve.Text = rootNode["VentState"].InnerText;

          // Update the liters pumped
          litersPumpedCounterControl.UpdateControl();

          // Ripple minimum, maximum and delta pass through the same pressure localization as the
          // pump pressure.
          minRipple.Text = Globals.LocalizePressure(rootNode["PressureRippleAMin"].InnerText);
          maxRipple.Text = Globals.LocalizePressure(rootNode["PressureRippleAMax"].InnerText);
          deltaRipple.Text = Globals.LocalizePressure(rootNode["PressureRippleADelta"].InnerText);
          degasserPressure.Text = Globals.LocalizePressure(rootNode["DegasserPressure"].InnerText, 2);

          // The Function text is compared with four localized enumeration strings to set the
          // priming and test flags used by the menu handlers.
          functionPriming = functionPriming ?? Resources.GetICSEnumeration("tFunction", "FunctionPriming_1002");
          string function = rootNode["Function"].InnerText;
          isPriming = (function == functionPriming);

          functionStaticDecayResource = functionStaticDecayResource ?? Resources.GetICSEnumeration("tFunction", "FunctionStaticDecayTest_1003");
          isBSMStaticDecayTest = (function == functionStaticDecayResource);

          functionDynamicLeakResource = functionDynamicLeakResource ?? Resources.GetICSEnumeration("tFunction", "FunctionDynamicLeakTest_1004");
          isBSMDynamicLeakTest = (function == functionDynamicLeakResource);

          functionLeakResource = functionLeakResource ?? Resources.GetICSEnumeration("tFunction", "FunctionLeakTest_1011");
          leakTestIsRunning = (function == functionLeakResource);

          flowUnits.Text = rootNode["FlowUnits"].InnerText;

          // The state branch sets stateText, alarmText and the help icon together, so every state
          // leaves all three in a defined condition.
          systemStateError5Resource = systemStateError5Resource ?? Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
          string systemState = rootNode["State"].InnerText;
          if (systemState == systemStateError5Resource)
          {
            // A non-empty alarm text is shown; an empty one falls back to the localized
            // error-state text with no help icon.
            if (alarms["Text"].InnerText != "")
            {
              alarmText.TruncatedText = alarms["Text"].InnerText;
              // get the alarm ID so we can get to the correct help page
              alarmID = -1;
              // TypeValue is optional; when present it is parsed as a 16-bit integer, so "2105"
              // gives 2105 and shows the icon, while non-numeric text throws and is logged.
              if(alarms["TypeValue"] != null)
                alarmID = Convert.ToInt16(alarms["TypeValue"].InnerText);
              alarmHelp.Visible = (alarmID == -1) ? false : true;
            }
            else
            {
              // An error without alarm text shows the error state's own localized name instead.
              alarmText.TruncatedText = systemStateError5Resource;
              alarmHelp.Visible = false;
            }
            
            // State
            stateText.TruncatedText = systemState;
          }
          else
          {
            // State
            systemStateRunning4Resource = systemStateRunning4Resource ?? Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
            // In Running, any function other than injecting is shown as function + delimiter +
            // FunctionTextID; while injecting, only the state name is shown.
            if (systemState == systemStateRunning4Resource)
            {
              functionInjectingResource = functionInjectingResource ?? Resources.GetICSEnumeration("tFunction", "FunctionInjecting_1001");
              if (function != functionInjectingResource)
              {
                delimiterResource = delimiterResource ?? Resources.GetString("StateDelimiter");
                stateText.TruncatedText = function + delimiterResource + rootNode["FunctionTextID"].InnerText;
              }
              else
                stateText.TruncatedText = systemState;
              
              alarmText.TruncatedText = "";
              alarmHelp.Visible = false;
            }
            else
            {
              systemStateInitializationResource = systemStateInitializationResource ?? Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");
              // During initialization the state line shows only FunctionTextID.
              if (systemState == systemStateInitializationResource)
              {
                stateText.TruncatedText = rootNode["FunctionTextID"].InnerText;
                alarmText.TruncatedText = "";
                alarmHelp.Visible = false;
              }
              else
              {
                systemStateIdleResource = systemStateIdleResource ?? Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
                // Idle clears both state and alarm lines.
                if (systemState == systemStateIdleResource)
                {
                  stateText.TruncatedText = "";
                  alarmText.TruncatedText = "";
                  alarmHelp.Visible = false;
                }
                else
                {
                  // Any other state shows its raw text and clears the alarm line.
                  alarmText.TruncatedText = "";       
                  stateText.TruncatedText = systemState;
                  alarmHelp.Visible = false;
                }
              }
            }
          }
        }
        else
          // Update the LEDs
          SetBSMLeds(this, null, powerLed, statusLed);
      }
      catch ( Exception e)
      {
        TraceLog.WriteException(e);
      }
    }
    
    /// <summary>
    /// The first activation initializes the plot for the pump name and hooks zoom changes. Later
    /// activations only refresh the pressure conversion. Every activation re-enables updates and
    /// resets the help topic.
    /// </summary>
    void PumpForm_Activated(object sender, System.EventArgs e)
    {
      if (!initialized)
      {
        initialized = true;
        // This local shadows the instrumentID field, which is left untouched here.
        string instrumentID = Identity.Info().InstrumentType;

        if (Globals.Remote != null && iRemoteBSM != null)
        {
          instrumentID = iRemoteBSM.PumpName;
          bsmPlot.FullMenu = false;
          bsmPlot.Initialize(Globals.Remote, new string[] { instrumentID }, Globals.PressureUnits, Globals.PressureConversionFactor);
          bsmPlot.ZoomChanged += new StatusPlot.ZoomChangedEventHandler(bsmPlot_ZoomChanged);
          // Called once by hand so the Full and ZoomOut buttons reflect the starting zoom depth.
          bsmPlot_ZoomChanged(bsmPlot, EventArgs.Empty);

          // For a nano pump the units label is set here, but each status tick later replaces it
          // with the FlowUnits element.
          if (iRemoteBSM.IsNanoPump)
            flowUnits.Text = Resources.GetString("BSMControlPanel_NanoFlowUnits");
        }
      }
      else
      {
        bsmPlot.SetPressureConversion(Globals.PressureUnits, Globals.PressureConversionFactor);
      }
      // Both plot and thread updates resume here and stop again in PumpForm_Deactivate.
      bsmPlot.EnableUpdates = true;
      realtimeThread.EnableUpdates = true;

      // Reapplied on each activation so a change of pressure units shows up.
      LocalizePressureUnits();

      // Changing local help file to BSM chm file.
      F1HelpFilter.SetHelpID(this, BSMGlobals.HelpFile, "Preparing_the_Binary_Solvent_Manager/specifying_solvent_composition_and_flow_rate.htm");
    }

    /// <summary>
    /// Pauses plotting and polling while another form is active and restores the default help
    /// topic.
    /// </summary>
    void PumpForm_Deactivate(object sender, System.EventArgs e)
    {
      bsmPlot.EnableUpdates = false;
      realtimeThread.EnableUpdates = false;

      // Reset to default local help file.
      F1HelpFilter.SetDefaultHelpID();
    }

    /// <summary>
    /// Supplies the status object for the thread. The out value starts null so a failed fetch
    /// yields null rather than an unassigned value; the display handler treats null as no data.
    /// </summary>
    void realtimeThread_RealTimeThreadEvent(out object statusObject)
    {
      statusObject = null;

      try
      {
        statusObject = InstrumentGlobals<IRemoteBSM>.StatusXml( InstrumentID );
      }
      catch (Exception e)
      {
        TraceLog.WriteException(e);
      }
    }

    /// <summary>
    /// The degasser units get the absolute-pressure suffix, and the ripple box title wraps the
    /// units between a prefix and a suffix.
    /// </summary>
    private void LocalizePressureUnits()
    {
      string pUnits = Globals.PressureUnits;
      pressureUnits.Text = pUnits;
      degasserPressureUnits.Text = pUnits + Resources.GetString("ASMSchematic_AbsolutePressureSuffix");
      rippleBox.Text = Resources.GetString( "ASMTopForm_PressureRipplePrefix" ) + pUnits + Resources.GetString( "ASMSchematic_PressureRippleSuffix" );
    }

    // Menu methods
    private void OnMenuSetFlow(object sender, System.EventArgs e)
    {
      // Passing the menu item as sender makes SetFlow open on its default Flow field.
      SetFlow(sender, e);
    }

    private void OnMenuStopFlow(object sender, System.EventArgs e)
    {
      // Null arguments are passed through to the shared stop handler.
      BSMGlobals.StopFlow_Click( null, null);
    }

    private void OnMenuResetPump(object sender, System.EventArgs e)
    {
      // Unlike most handlers this does not test iRemoteBSM for null; its menu item is enabled only
      // when the form is not exclusive.
      iRemoteBSM.ResetPump();
    }

    private void OnMenuRearPanel(object sender, System.EventArgs e)
    {
      // The rear panel dialog is modal and disposed when it closes.
      using (BSMRearPanel panelForm = new BSMRearPanel(iRemoteBSM))
      {
        panelForm.ShowDialog();
      }
    }

    private void addLog_Click(object sender, EventArgs e)
    {
      using (AddLogEntry dialog = new AddLogEntry())
      {
        // Preselects this pump's name in the log entry dialog.
        dialog.SelectedInstrument = iRemoteBSM.Name;
        dialog.ShowDialog();
      }
    }

    /// <summary>
    /// Opens the maintenance-level dialog for pumped volume with a range of 0 to 100000. On OK, the
    /// chosen setting is cast to float and sent as the liters-pumped threshold. Errors are logged.
    /// </summary>
    internal static void SetPumpedVolumeLevelRequested(
      Talrelor.ACQUITY.Remote.IRemoteBSM iRemote,
      MaintenanceCounterControl litersPumpedCounter)
    {
      try
      {
        using (SetMaintenanceLevelForm dialog = new SetMaintenanceLevelForm(
          Resources.GetString("ASMTopForm_PumpedVolume"),
          litersPumpedCounter,
          BSMGlobals.HelpFile,
          "Preparing_the_System/Preparing_the_Binary_Solvent_Manager/configuring_the_pumped_fluid_volume_threshold.htm"))
        {
          // Title, minimum and maximum are set after construction, before ShowDialog.
          dialog.Title = Resources.GetString("ASMTopForm_PumpedVolumeCaption");
          dialog.Minimum = 0.0f;
          dialog.Maximum = 100000.0f;
          dialog.Minimum = 0.0f;
          dialog.Maximum = 100000.0f;

          if (dialog.ShowDialog() == DialogResult.OK)
            iRemote.SetLitersPumpedThreshold((float)dialog.Setting);
        }
      }
      catch (Exception e)
      {
        TraceLog.WriteException(e);
      }
    }

    /// <summary>
    /// When the caller's flag says a static decay test is already running, only an information box
    /// is shown; otherwise the test dialog opens modally with the given pump type.
    /// </summary>
    internal static void StaticDecayTestRequested(Talrelor.ACQUITY.Remote.IRemoteBSM iRemote, bool isBSMStaticDecayTest, int pumptype)
    {
      try
      {
        if (isBSMStaticDecayTest)
        {
          AcquityMessageBox.Show(Resources.GetString("ASMTopForm_AlreadyStaticDecayMessage"),
                    Resources.GetString("BSMStaticDecayTest_Title"),    
                    MessageBoxButtons.OK,
                    AcquityMessageBox.MessageType.Information);
        }
        else
        {
          // non blocking call so ok to not use RequestExWraper.
          using (BSMStaticDecayTest dlg = new BSMStaticDecayTest(iRemote, pumptype))
          {
            // This form's menu always passes pump type 0.
            dlg.ShowDialog();
          }
        }
      }
      catch (Exception e)
      {
        TraceLog.WriteException(e);
      }
    }

    private void staticDecayMenu_Click(object sender, EventArgs e)
    {
      // Passes the flag cached from the latest status tick.
      StaticDecayTestRequested(iRemoteBSM, isBSMStaticDecayTest, 0);
    }

    /// <summary>
    /// Same guard as the static decay helper, but the dialog runs through RequestExWrap with the
    /// remote instead of ShowDialog.
    /// </summary>
    internal static void DynamicLeakTestRequested(Talrelor.ACQUITY.Remote.IRemoteBSM iRemote, bool isBSMDynamicLeakTest, int pumptype)
    {
      try
      {
        if (isBSMDynamicLeakTest)
        {
          AcquityMessageBox.Show(Resources.GetString("ASMTopForm_AlreadyDynamicLeakMessage"),
                    Resources.GetString("BSMDynamicLeakTest_Title"),
                    MessageBoxButtons.OK,
                    AcquityMessageBox.MessageType.Information);
        }
        else
        {
          using (BSMDynamicLeakTest dlg = new BSMDynamicLeakTest(iRemote, pumptype))
          {
            RequestExWrap wrapper = new RequestExWrap(dlg, iRemote);
            // The wrapper is given the dialog and the remote and runs it inside the using block,
            // so the dialog is disposed afterwards.
            wrapper.Execute();
          }
        }
      }
      catch (Exception e)
      {
        TraceLog.WriteException(e);
      }
    }

    private void dynamicLeakMenu_Click(object sender, EventArgs e)
    {
      DynamicLeakTestRequested(iRemoteBSM, isBSMDynamicLeakTest, 0);
    }

    /// <summary>
    /// Enabling rule shared by many Update events: always enabled in simulation, otherwise enabled
    /// only while the remote reports itself available, and disabled without a remote.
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

    /// <summary>
    /// Forces the sender menu item visible.
    /// </summary>
    private void troubleshootMeasureLeakRate_Update( object sender, System.EventArgs e)
    {
      (sender as MenuCommand).Visible = true;
    }

    /// <summary>
    /// Enabled only while the form is not exclusive, and disabled without a remote.
    /// </summary>
    private void MenuItemNotExclusive(object sender, EventArgs e)
    {
      if (iRemoteBSM != null)
        (sender as MenuCommand).Enabled = !Exclusive;
      else
        (sender as MenuCommand).Enabled = false;
    }

    /// <summary>
    /// Toggles seal-wash priming from the remote's pump status. If it is not priming, the user is
    /// asked and Yes starts it. If it is already priming, it is stopped at once with no prompt.
    /// Nothing happens offline or without a remote.
    /// </summary>
    internal static void SealWashPrimeRequested(Talrelor.ACQUITY.Remote.IRemoteBSM iRemote)
    {
      try
      {
        if (iRemote == null)
          return;

        if (iRemote.IsOnLine)
        {
          XmlDocument doc = new XmlDocument();
          doc.XmlResolver = null;
          doc.LoadXml(iRemote.PumpStatusXml);
          XmlNode rootNode = doc.DocumentElement;
          // The state comes from PumpStatusXml, not the StatusXml used by the status tick.
          string sealWashState = rootNode["SealWashState"].InnerText;
          sealWashStatePriming = sealWashStatePriming ?? Resources.GetICSEnumeration("tSealWashState", "SealWashStatePriming_3");
          bool isPriming = (sealWashState == sealWashStatePriming);

          if (!isPriming)
          {
            if (AcquityMessageBox.Show(Resources.GetString("BSMControlPanel_StartSealWashPrimeMessage"),
              Resources.GetString("BSMControlPanel_PrimeSealWashCaption"),
              MessageBoxButtons.YesNo,
              AcquityMessageBox.MessageType.Question,
              BSMGlobals.HelpFile,
              "Preparing_the_System/Working_with_Instrument_Methods/priming_the_seal_wash.htm") == DialogResult.Yes)
            {
              iRemote.SetSealWash(true);
            }
          }
          else
          {
            // Stop Priming
            iRemote.SetSealWash(false);
          }
        }
      }
      catch (Exception e)
      {
        TraceLog.WriteException(e);
      }
    }

    protected void sealWashPrimeMenu_Click(object sender, EventArgs e)
    {
      // Recolors the ripple group box text before the request is made.
      rippleBox.ForeColor = System.Drawing.Color.Sienna;
      
      SealWashPrimeRequested(iRemoteBSM);
    }

    /// <summary>
    /// Parses StatusXml freshly on each call instead of using the last status tick, so the check
    /// mark reflects the current state.
    /// </summary>
    bool IsSealWashPriming() 
    {
      bool isPriming = false;
      
      if (iRemoteBSM != null) 
      {
        string statusXml = iRemoteBSM.StatusXml;
        
        // A null or empty status leaves the result false, so the menu shows unchecked.
        if (!String.IsNullOrEmpty(statusXml)) 
        {
          XmlDocument doc = new XmlDocument();
          doc.XmlResolver = null;
          doc.LoadXml(statusXml);
          XmlNode rootNode = doc.DocumentElement;
          
          // Determine if priming
          sealWashStatePriming = sealWashStatePriming ?? Resources.GetICSEnumeration("tSealWashState", "SealWashStatePriming_3");
          isPriming = (rootNode["SealWashState"].InnerText == sealWashStatePriming);            
        }
      }

      return isPriming;
    }

    private void sealWashPrimeMenu_Update(object sender, EventArgs e)
    {
      MenuCommand menu = sender as MenuCommand;
      // Runs alongside MenuItemOnlineOffline on the same item; that one sets Enabled and this one
      // sets Checked.
      menu.Checked = IsSealWashPriming();
    }

    private void plungerManualCtrl_Click(object sender, EventArgs e)
    {
      try
      {
        // The manual plunger control dialog is modal and disposed when it closes; failures are
        // logged.
        using (BSMManualPlungerCtrl plungerCtrlTest = new BSMManualPlungerCtrl(iRemoteBSM))
        {
          plungerCtrlTest.ShowDialog();
        }
      }
      catch (Exception ex)
      {
        TraceLog.WriteException(ex);
      }
    }

    /// <summary>
    /// Asks for confirmation; only Yes resets NVRAM and then tells the user to cycle power. Nothing
    /// happens without a remote.
    /// </summary>
    protected void troubleshootResetNVRam_Click(object sender, EventArgs e)
    {
      if (iRemoteBSM != null) {
        string warning = Resources.GetString("ResetNVRam_Warning");
        if (AcquityMessageBox.Show(2, warning, Resources.GetString("ResetNVRam_Caption"), MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Caution) == DialogResult.Yes) {
          iRemoteBSM.ResetNVRam();
          string message = Resources.GetString("ResetNVRam_CyclePower");
          AcquityMessageBox.Show(message, Resources.GetString("ResetNVRam_Caption"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.Information);
        }
      }
    }

    /// <summary>
    /// Shows the item only in service mode; other Update handlers on the same item control its
    /// Enabled state.
    /// </summary>
    private void serviceModeOnly_Visable(object sender, EventArgs e)
    {
      (sender as MenuCommand).Visible = Globals.isServiceMode;
    }
    
    /// <summary>
    /// Derived forms override this to stop the status tick from rewriting solvent1.
    /// </summary>
    protected virtual bool UpdateSolvent1Label
    {
      get { return updateSolvent1Label; }
      set { updateSolvent1Label = value; }
    }

    // Add customization code to this virtual function in the derived classes
    protected virtual void Customize()
    {
    }

    /// <summary>
    /// Lazily copies the remote's Name on first access. While the name is empty it retries on each
    /// call, and any exception is swallowed so the getter returns whatever is stored.
    /// </summary>
    public string InstrumentID
    {
      get
      {
        try
        {
          if (string.IsNullOrEmpty(instrumentID))
          {
            if (iRemoteBSM != null)
              instrumentID = iRemoteBSM.Name;
          }
        }
        catch { }
        return instrumentID;
      }
    }

    // Helpers
    public override ConsoleToolBar ToolBar
    {
      // Returns the toolbar built by AddToolbar in the remote-taking constructor; it is null with
      // the parameterless one.
      get { return toolbar; }
    }

    /// <summary>
    /// Builds the eight-button set when f is this form type, including derived forms, and a
    /// four-button set otherwise. Its height is matched to the form, it is added to f, and
    /// delegates are assigned for all six handled buttons either way. The local shadows the field;
    /// the constructor stores the result.
    /// </summary>
    public ConsoleToolBar AddToolbar(Form f)
    {
      ConsoleToolBar toolbar;

      if (f is BinarySolventManagerTopForm)
      {
        toolbar = new ConsoleToolBar(
          this.Size,
          new ConsoleToolBar.ToolButton[] {
            ConsoleToolBar.ToolButton.ToolButtonStart,
            ConsoleToolBar.ToolButton.ToolButtonStop,
            ConsoleToolBar.ToolButton.ToolButtonGreenBallGoLive,
            ConsoleToolBar.ToolButton.ToolButtonReturnHome,
            ConsoleToolBar.ToolButton.ToolButtonGreenBallGoLive,
            ConsoleToolBar.ToolButton.ToolButtonRealTime,
            ConsoleToolBar.ToolButton.ToolButtonFull,
            ConsoleToolBar.ToolButton.ToolButtonZoomOut
          }
        );
      }
      else
      {
        toolbar =new ConsoleToolBar(
          this.Size,
          new ConsoleToolBar.ToolButton[] {
            ConsoleToolBar.ToolButton.ToolButtonStart,
            ConsoleToolBar.ToolButton.ToolButtonStop,
            ConsoleToolBar.ToolButton.ToolButtonGreenBallGoLive,
            ConsoleToolBar.ToolButton.ToolButtonReturnHome
          }
        );
      }

      // The width from the constructor is kept and only the height is matched to this form.
      toolbar.Size = new Size(toolbar.Width, base.Height);

      // Create the toolbar
      f.Controls.Add(toolbar);

      // Assign Delegates
      toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ToolButtonStart, new ConsoleToolBar.ToolButtonDelegate(BSMGlobals.SetFlow_Click), iRemoteBSM.Name);
      // Stop, Home and the plot buttons take no argument; Realtime, Full and ZoomOut are tied to
      // this form's plot handlers.
      toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ToolButtonStop, new ConsoleToolBar.ToolButtonDelegate(BSMGlobals.StopFlow_Click));
      toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ToolButtonReturnHome, new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));
      toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ToolButtonRealTime, new ConsoleToolBar.ToolButtonDelegate(realtimeUpdate_Click));
      toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ToolButtonFull, new ConsoleToolBar.ToolButtonDelegate(fullView_Click));
      toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ToolButtonZoomOut, new ConsoleToolBar.ToolButtonDelegate(zoomOut_Click));

      return toolbar;
    }

    /// <summary>
    /// Builds the Control, Configure, Maintain, Troubleshoot and Help menus from f's name and the
    /// remote's server compatibility, wires each item's Click and Update handlers, and adds the
    /// menu to f. The degasser test item is hidden when the server or firmware checks fail.
    /// </summary>
    public MenuControl AddMenu(Form f, IRemoteBSM ir)
    {
      bool isBSM = f.Name.StartsWith("BinarySolventManager") || f.Name.StartsWith("BSM");
      bool isASM = f.Name.StartsWith("AuxiliarySolventManager") || f.Name.StartsWith("ASM");
      // A name ending in TopForm adds the plot save and print items to Troubleshoot.
      bool isTopForm = f.Name.EndsWith("TopForm");

      // Create and configure the menu control 
      MenuControl tempMenu = Globals.CreateMenu();

      // This creates and adds the control menu
      MenuCommand controlMenu = new MenuCommand(Resources.GetString("ASMTopForm_MenuControl"));
      tempMenu.MenuCommands.Add(controlMenu);

      MenuCommand controlSetFlow,
        controlStopFlow,
        controlResetPump,
        controlWetPrime,
        controlPrimeSealWash;
      // The "-" entries are separators; the reset item's text depends on whether the form name has
      // the ASM prefix.
      controlMenu.MenuCommands.AddRange(
        new MenuCommand[] {
          controlSetFlow = new MenuCommand(Resources.GetString("ASMTopForm_MenuSetFlow")),
          controlStopFlow = new MenuCommand(Resources.GetString("ASMTopForm_MenuStopFlow")),
          new MenuCommand("-"),
          controlWetPrime = new MenuCommand(Resources.GetString("ASMTopForm_MenuWetPrime")),
          controlPrimeSealWash = new MenuCommand(Resources.GetString("ASMTopForm_MenuPrimeSealWash")),
          new MenuCommand("-"),
          controlResetPump = new MenuCommand(Resources.GetString(isASM ? "ASMTopForm_MenuResetASM" : "BSMTopForm_MenuResetBSM"))
        });
      controlSetFlow.Click += new EventHandler(OnMenuSetFlow);
      controlStopFlow.Click += new EventHandler(OnMenuStopFlow);
      controlResetPump.Click += new EventHandler(OnMenuResetPump);
      controlSetFlow.Update += new EventHandler(MenuItemOnlineOffline);
      controlStopFlow.Update += new EventHandler(controlStopFlow_Update);
      controlWetPrime.Update += new EventHandler(MenuItemOnlineOffline);
      controlPrimeSealWash.Update += new EventHandler(MenuItemOnlineOffline);
      controlPrimeSealWash.Update += new EventHandler(sealWashPrimeMenu_Update);
      controlResetPump.Update += new EventHandler(MenuItemNotExclusive);

      // This creates and adds the configure menu
      MenuCommand configMenu = new MenuCommand(Resources.GetString("ASMTopForm_MenuConfigure"));
      MenuCommand configModuleInfo = null;
      tempMenu.MenuCommands.Add(configMenu);

      // Only this exact form name gets Plot Properties, so a derived form with a different name
      // does not.
      if (f.Name == "BinarySolventManagerTopForm")  // This command is added here instead of in the derived classes to keep it on the same menu command as the other configure menu commands.
      {
        configMenu.MenuCommands.AddRange(
        new MenuCommand[] {
          configModuleInfo = new MenuCommand(Resources.GetString("ASMTopForm_MenuViewModuleInfo")),
          new MenuCommand(Resources.GetString("ASMTopForm_MenuPlotProperties"), new EventHandler(bsmPlot.MenuClickPlotProperties))
        });
      }
      else
      {
        configMenu.MenuCommands.AddRange(
        new MenuCommand[] {
          configModuleInfo = new MenuCommand(Resources.GetString("ASMTopForm_MenuViewModuleInfo"))
        });
      }

      configModuleInfo.Click += new EventHandler(OnMenuItemClickedVHPInfo);


      // This creates and adds the maintain menu
      MenuCommand maintainMenu = new MenuCommand(Resources.GetString("ASMTopForm_MenuMaintain"));
      MenuCommand maintainCheckHeads,
        maintainStaticDecay,
        maintainDynamicLeak=null,
        maintainNewLeakTest=null,
        maintainResetLiterCounter;
      MenuCommand maintainCreateLog=null;
      MenuCommand maintainDegasserTest=null;
      MenuCommand maintainMaintenanceSummary = null;
      
      tempMenu.MenuCommands.Add(maintainMenu);
      // IsServer140 chooses between the dynamic leak test and the new leak test; exactly one of
      // the two is created and placed in the Maintain menu.
      IBSMFormManagerCompatibility compat = BSMGlobals.Compat(iRemoteBSM.Name);
      if (compat.IsServer140)
        maintainDynamicLeak = new MenuCommand(Resources.GetString("ASMTopForm_MenuDynamicLeakTest"));
      else
        maintainNewLeakTest = new MenuCommand(Resources.GetString("ASMTopForm_MenuNewLeakTest"));

      maintainMenu.MenuCommands.AddRange(
        new MenuCommand[] {
          maintainCheckHeads = new MenuCommand(Resources.GetString("ASMTopForm_MenuHeads")),
          maintainStaticDecay = new MenuCommand(Resources.GetString("ASMTopForm_MenuStaticDecayTest")),
          compat.IsServer140 ? maintainDynamicLeak : maintainNewLeakTest,
          maintainDegasserTest = new MenuCommand(Resources.GetString("TopForm_MenuDegasserTest")),
          new MenuCommand("-"),
          maintainResetLiterCounter = new MenuCommand(Resources.GetString("ASMTopForm_ResetPumpedVolume")),
          maintainCreateLog = new MenuCommand(Resources.GetString("ASMTopForm_CreateLogEntry")),
          maintainMaintenanceSummary = new MenuCommand(Resources.GetString("TopForm_MaintenanceSummary"))
        });
      maintainCreateLog.Click += new EventHandler(addLog_Click);
      maintainMaintenanceSummary.Click += new EventHandler(maintenanceSummary_Click);
      controlWetPrime.Click += new EventHandler(wetPrimeMenu_Click);
      maintainStaticDecay.Click += new EventHandler(staticDecayMenu_Click);
      // When the new leak test is used, static decay is also limited to service mode.
      if (maintainNewLeakTest != null)
      {
        maintainNewLeakTest.Click += new EventHandler(newLeakTestMenu_Click);
        maintainNewLeakTest.Update += new EventHandler(MenuItemOnlineOffline);
        maintainStaticDecay.Update += new EventHandler(serviceModeOnly_Visable);
      }
      if(maintainDynamicLeak != null)
      {
        maintainDynamicLeak.Click += new EventHandler(dynamicLeakMenu_Click);
        maintainDynamicLeak.Update += new EventHandler(MenuItemOnlineOffline);
      }
      maintainDegasserTest.Click += new EventHandler(degasserTestMenu_Click);
      maintainDegasserTest.Update += new EventHandler(MenuItemOnlineOffline);
      controlWetPrime.Update += new EventHandler(MenuItemOnlineOffline);
      controlPrimeSealWash.Click += new EventHandler(sealWashPrimeMenu_Click);

      maintainStaticDecay.Update += new EventHandler(MenuItemOnlineOffline);
      maintainCheckHeads.Update += new EventHandler(MenuItemOnlineOffline);
      maintainCheckHeads.Click += new EventHandler(plungerManualCtrl_Click);
      maintainResetLiterCounter.Update += new EventHandler(MenuItemOnlineOffline);
      maintainResetLiterCounter.Click += new EventHandler(resetLiterCounter_Click);
     
      // This creates and adds the troubleshoot menu
      MenuCommand troubleshootMenu = new MenuCommand(Resources.GetString("ASMTopForm_MenuTroubleshoot"));
      MenuCommand troubleshootRearPanel,
        troubleshootMeasureLeakRate = null;
      MenuCommand troubleshootSavePlotFile = null;
      MenuCommand troubleshootPrintPlot = null;
      // Created before the branch because both Troubleshoot layouts include it.
      MenuCommand troubleshootResetNVRam = new MenuCommand(Resources.GetString("Menu_ResetNVRam"), new EventHandler(troubleshootResetNVRam_Click));

      tempMenu.MenuCommands.Add(troubleshootMenu);
      if (isTopForm)
      {
        troubleshootMenu.MenuCommands.AddRange(
          new MenuCommand[] {
          troubleshootRearPanel = new MenuCommand(Resources.GetString("ASMTopForm_RearPanel")),
          troubleshootResetNVRam,
          new MenuCommand("-"),
          troubleshootSavePlotFile = new MenuCommand(Resources.GetString("ASMTopForm_SavePlotFile"), new EventHandler(bsmPlot.MenuClickSaveAs)),
          troubleshootPrintPlot = new MenuCommand(Resources.GetString("ASMTopForm_PrintPlot"), new EventHandler(print_Click)),
          new MenuCommand("-")
        });
      }
      else
      {
        troubleshootMenu.MenuCommands.AddRange(
          new MenuCommand[] {
          troubleshootRearPanel = new MenuCommand(Resources.GetString("ASMTopForm_RearPanel")),
          troubleshootResetNVRam,
          new MenuCommand("-")
        });
      }

      troubleshootRearPanel.Click += new EventHandler(OnMenuRearPanel);
      troubleshootRearPanel.Update += new EventHandler(MenuItemOnlineOffline);
      if (troubleshootMeasureLeakRate != null)
        troubleshootMeasureLeakRate.Update += new EventHandler(MenuItemNotExclusive);

      if (troubleshootMeasureLeakRate != null)
        troubleshootMeasureLeakRate.Update += new EventHandler(troubleshootMeasureLeakRate_Update);

      troubleshootResetNVRam.Update += new EventHandler(serviceModeOnly_Visable);
      troubleshootResetNVRam.Update += new EventHandler(MenuItemOnlineOffline);

      if (troubleshootMeasureLeakRate != null)
        troubleshootMeasureLeakRate.Update += new EventHandler(MenuItemOnlineOffline);

      // Added in every layout after the branch items; its Update handler allows it only in service
      // mode.
      MenuCommand troubleshootCalLeakDetectors = new MenuCommand(Resources.GetString("ASMTopForm_CalLeakDetectors"), new EventHandler(troubleshootCalLeakDetectors_Click));
      troubleshootCalLeakDetectors.Update += new EventHandler(troubleshootCalLeakDetectors_Update);
      troubleshootMenu.MenuCommands.Add(troubleshootCalLeakDetectors);

      // Service Menu
      Globals.AddServiceMenuItems(troubleshootMenu);

      // Help Menu
      Globals.AddHelpMenu(tempMenu);

      // Add the control the the form
      f.Controls.Add(tempMenu);

      // initialize the pump function menu
      double firmwareVersion = GetFirmwareVersion();
      // Hidden without a remote, when the server check fails, or when firmware parses below 1.71.
      // For example "1.70" hides it, while "1.71" keeps it if the server check passes.
      if  ((ir == null)||((BSMGlobals.IsServer171(true, ir.Name) == false) || (firmwareVersion< DEGASSER_CHECK_MIN_FW_VERSION )))
      {
        maintainDegasserTest.Visible = false;
      }
      return tempMenu;
    }

    /// <summary>
    /// Shows an information box when the running flag is set; otherwise it runs the degasser
    /// health-check form through RequestExWrap. Errors are logged.
    /// </summary>
    private void degasserTestMenu_Click(object sender, EventArgs e)
    {
      try
      {
        if (degasserTestIsRunning)
        {
          AcquityMessageBox.Show(Resources.GetString("TopForm_DegasserTestAlreadyRunning"),
                    Resources.GetString("DegasserTest_WindowTitle"),
                    MessageBoxButtons.OK,
                    AcquityMessageBox.MessageType.Information);
        }
        else
        {
          // non blocking call so ok to not use RequestExWraper.
          CoreBSMDegasserHealthCheckForm degassertestform = new CoreBSMDegasserHealthCheckForm(iRemoteBSM);
          RequestExWrap wrapper = new RequestExWrap(degassertestform, iRemoteBSM);
          wrapper.Execute();
        }
      }
      catch (Exception ex)
      {
        TraceLog.WriteException(ex);
      }
    }

    /// <summary>
    /// Opens the summary only if this pump's form manager implements IMaintenanceReport, filling it
    /// from that report's DetailXml.
    /// </summary>
    private void maintenanceSummary_Click(object sender, EventArgs e)
    {
      IMaintenanceReport maintenanceReport = Globals.GetFormManager(iRemoteBSM.Name) as IMaintenanceReport;

      if (maintenanceReport != null)
      {
        using (SummaryForm dlg = new SummaryForm())
        {
          dlg.SetInstrumentCaption(iRemoteBSM.Name);
          dlg.SetData(maintenanceReport.DetailXml);
          dlg.ShowDialog();
        }
      }
    }

    /// <summary>
    /// Same guard as the other tests, using the leakTestIsRunning flag from the latest status tick;
    /// the dialog runs through RequestExWrap inside a using block.
    /// </summary>
    private void newLeakTestMenu_Click(object sender, EventArgs e)
    {
      // This method was removed from the user's tool bar in version 1.6, but left in because it is used in service mode.
      try
      {
        if (leakTestIsRunning)
        {
          AcquityMessageBox.Show(Resources.GetString("ASMTopForm_AlreadyNewLeakMessage"),
                    Resources.GetString("LeakTest_ReportLeakTest"),
                    MessageBoxButtons.OK,
                    AcquityMessageBox.MessageType.Information);
        }
        else
        {
          // non blocking call so ok to not use RequestExWraper.
          using (CoreBSMLeakTest dlg = new CoreBSMLeakTest(iRemoteBSM))
          {
            RequestExWrap wrapper = new RequestExWrap(dlg, iRemoteBSM);
            wrapper.Execute();
          }
        }
      }
      catch (Exception ex)
      {
        TraceLog.WriteException(ex);
      }
    }

    /// <summary>
    /// Toggling this also changes the realtime button image on the next status tick.
    /// </summary>
    private void realtimeUpdate_Click(object sender, EventArgs e)
    {
      bsmPlot.EnableUpdates = !bsmPlot.EnableUpdates;
    }

    private void fullView_Click(object sender, EventArgs e)
    {
      // Full view and zoom-out both act on the plot's zoom stack, and bsmPlot_ZoomChanged then
      // re-enables or disables their buttons.
      bsmPlot.ResetFullView();
    }

    private void zoomOut_Click(object sender, EventArgs e)
    {
      bsmPlot.PopZoom();
    }

    /// <summary>
    /// Enabled only while the remote is online and, viewed as IPumpBase3, reports flow.
    /// </summary>
    private void controlStopFlow_Update(object sender, EventArgs e)
    {
      IPumpBase3 pump = iRemoteBSM as IPumpBase3;
      (sender as MenuCommand).Enabled = iRemoteBSM.IsOnLine && pump.IsFlowing;
    }

    /// <summary>
    /// Checks the item while service mode is on.
    /// </summary>
    private void troubleshootService_Update(object sender, EventArgs e)
    {
      MenuCommand menu = sender as MenuCommand;
      menu.Checked = Globals.isServiceMode;
    }

    private void print_Click(object sender, EventArgs e)
    {
      // Prints the plot under a localized title.
      bsmPlot.Print(Resources.GetString("BSMTopForm_BSMPlotsTitle"));
    }

    
    /// <summary>
    /// Outside service mode the item is disabled; in service mode it follows the shared online
    /// rule.
    /// </summary>
    private void troubleshootCalLeakDetectors_Update(object sender, EventArgs e)
    {
      if (Globals.isServiceMode == true)
        MenuItemOnlineOffline(sender, e);
      else
        (sender as MenuCommand).Enabled = false;
    }

    private void troubleshootCalLeakDetectors_Click(object sender, EventArgs e)
    {
      try
      {
        // Modal dialog, disposed when closed; failures are logged.
        using (BSMCalLeakDetector dlg = new BSMCalLeakDetector(iRemoteBSM))
          dlg.ShowDialog();
      }
      catch (Exception ex)
      {
        TraceLog.WriteException(ex);
      }
    }

    /// <summary>
    /// Asks for confirmation with a help link; only Yes sets the liters-pumped counter to 0.
    /// Nothing happens without a remote.
    /// </summary>
    internal static void ResetLiterCounterRequested(Talrelor.ACQUITY.Remote.IRemoteBSM iRemote)
    {
      if (iRemote != null)
      {
        string warningMessage = Resources.GetString("ASMTopForm_ResetVolumeMessage");
        if (AcquityMessageBox.Show(warningMessage,
                  Resources.GetString("ASMTopForm_ResetVolumeCaption"),
                  MessageBoxButtons.YesNo,
                  AcquityMessageBox.MessageType.Question,
                  BSMGlobals.HelpFile,
                  "Preparing_the_Binary_Solvent_Manager/configuring_the_pumped_fluid_volume_threshold.htm") == DialogResult.Yes)
        {
          iRemote.SetLitersPumped(0);
        }
      }
    }

    private void resetLiterCounter_Click(object sender, EventArgs e)
    {
      ResetLiterCounterRequested(iRemoteBSM);
    }

    void bsmPlot_ZoomChanged(object sender, EventArgs e)
    {
      // Both buttons are enabled only while ZoomDepth is above 0, meaning there is a zoom to undo.
      toolbar.EnableButton(ConsoleToolBar.ToolButton.ToolButtonFull, (bsmPlot.ZoomDepth > 0) ? true : false);
      toolbar.EnableButton(ConsoleToolBar.ToolButton.ToolButtonZoomOut, (bsmPlot.ZoomDepth > 0) ? true : false);
    }

    /// <summary>
    /// With no document, both LEDs go off. Otherwise power is off while f is offline and passively
    /// on when online, and status mode comes from the LedState element.
    /// </summary>
    internal void SetBSMLeds(ConsoleForm f, XmlDocument pumpDoc, ConsoleStatusLED power, ConsoleStatusLED status)
    {
      if (pumpDoc == null)
      {
        power.Mode = LED.Mode.Off;
        status.Mode = LED.Mode.Off;
      }
      else
      {
        XmlNode rootNode = pumpDoc.DocumentElement;
        power.Mode = f.Offline ? LED.Mode.Off : LED.Mode.PassivelyOn;
        status.Mode = statusLEDResource.StringToMode(rootNode["LedState"].InnerText);
      }
    }

    /// <summary>
    /// Opens the help page for the current alarm, then restores helpKeyword. IDs below 3000 use the
    /// sub-file section and its alarm page, so 2105 opens HelpSubFileAlarmPage +
    /// "/Alarm_Help_2105.htm". Higher IDs use the main file's alarm page with an empty section.
    /// </summary>
    private void alarmHelp_Click(object sender, EventArgs e)
    {
      if (alarmID == -1) return;  // don't have a file, don't run a show

      // open the help file
      string filename = identityInfo.HelpFile + ".chm";
      string section = identityInfo.HelpSubFile + ".chm::";

      string topic;
      if (alarmID < 3000)
      {
        topic = identityInfo.HelpSubFileAlarmPage + "/Alarm_Help_" + Convert.ToString(alarmID) + ".htm";
        Talrelor.ACQUITY.F1HelpFilter.SetHelpID(this, section, topic, filename);
      }
      else
      {
        topic = identityInfo.HelpFileAlarmPage + "/Alarm_Help_" + Convert.ToString(alarmID) + ".htm";
        Talrelor.ACQUITY.F1HelpFilter.SetHelpID(this, "", topic, filename);
      }

      F1HelpFilter.ShowContextHelp();
      Talrelor.ACQUITY.F1HelpFilter.SetHelpID(this, section, helpKeyword, filename);
    }

    /// <summary>
    /// Returns 0 when PumpConfig is empty or the text cannot be parsed, because TryParse leaves ver
    /// at 0 on failure.
    /// </summary>
    private double GetFirmwareVersion()
    {
      double ver = 0.0d;
      string fw = string.Empty;
      string pumpConfig = iRemoteBSM.PumpConfig;
      if (!String.IsNullOrEmpty(pumpConfig))
      {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(pumpConfig);
        XmlNode root = doc.DocumentElement;
        fw = root["FirmwareVersion"].InnerText;
        // Only the first four characters are parsed, so a firmware string such as "1.71b" reads as
        // 1.71; a shorter string is parsed whole.
        fw = fw.Substring(0, Math.Min(4, fw.Length));
        // The invariant culture makes "1.71" parse with a dot as the decimal separator whatever
        // the user's locale.
        if (Double.TryParse(fw, NumberStyles.Float, CultureInfo.InvariantCulture, out ver))
          return ver;
      }
      return ver;
    }
  }
}
