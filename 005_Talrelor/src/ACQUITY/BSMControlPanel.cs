/*
 * A Windows Forms user control that shows the live status of a binary solvent manager pump and
 * offers pump commands through a right-click popup menu. The constructor builds the child
 * controls, the menu and a RealtimeThread, but it does not connect; SetConfig or ConnectToServer
 * resolves configID and iRemoteBSM and then turns updates on. The RealTimeThreadEvent handler
 * returns the instrument's status XML as an out object. The DisplayStatusDataEvent handler parses
 * an object as that XML and fills in the labels, the LED, the state text, the alarm help icon and
 * the degasser image. It then pushes the offline and exclusive flags down to every console child
 * control. Menu Update handlers enable, check or remove commands from the instrument's current
 * availability, exclusivity and automation licence.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Menus;
using Microsoft.Win32;
using System.Globalization;
using System.Diagnostics;
using System.Xml;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Reflection;
using Talrelor.ACQUITY.Remote;
using System.Runtime.InteropServices;


namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Summary description for ControlPanel.
	/// </summary>
	[Guid("1A603D43-C7BB-4bb4-9B83-44C290F998BC")]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class BSMControlPanel:UserControl
	{
		private ConsoleLabel label6;
		private ConsoleLabel label1;
		private ConsoleLabel flowBox;
		private ConsoleLabel solvent2;
		private ConsoleLabel solvent1;
		private ConsoleLabel pct1Box;
		private ConsoleLabel pct2Box;
		private ConsoleLabel pumpPressureBox;
		private Container components;
		private RealtimeThread realtimeThread;
		private System.Drawing.Bitmap maskBmp;
		private System.Drawing.Region maskLEDRegion;
		private System.Drawing.Bitmap stopFlowBmp;
		private System.Drawing.Bitmap stopFlowDisabledBmp;
		private ConsoleLabel stateText;
		private string configID;
		private PopupMenu popup;
		private MenuCommand sealWashCommand;
		private ConsoleLabel pressureUnitsLabel;
		private IRemoteBSM iRemoteBSM;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle stopFlowButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolTip toolTip1;
		private ConsoleLabel caption;
		private ConsoleLabel flowUnitsLabel;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		private ConsoleStatusLED statusLEDResource;
		private IRemoteAutomation iAutomation;
		private PictureBox alarmHelp;
		/// <summary>
		/// Built in the constructor with this control as owner; its ConsoleArgs keeps the last
		/// console arguments, which ReconnectToServer reuses.
		/// </summary>
		private CPConsoleButton cpConsoleButton1 = null;
		/// <summary>
		/// Designer position of stateText, captured after InitializeComponent; the display handler
		/// moves stateText between this and origAlarmHelpLocation.X depending on whether the alarm
		/// help icon is shown.
		/// </summary>
		private Point origStateTextLocation;
		private ConsoleStatusLED statusLed;
		private ConsoleLabel detail;
		private Panel parameters;
		/// <summary>
		/// Written by the status fetch from iRemoteBSM.IsNanoPump and copied into SystemParameters
		/// "IsNano" on each display pass.
		/// </summary>
		private bool _IsNanoPump = false;
		/// <summary>
		/// Taken from each status XML; decides whether SetSealWash starts or stops seal wash
		/// priming, and drives the check mark on the seal wash menu item.
		/// </summary>
		private bool isSealWashPriming = false;
		private Point origAlarmHelpLocation;
		/// <summary>
		/// isOffline and Exclusive are copied onto every leaf IConsoleControl by SetControlState
		/// after each display pass.
		/// </summary>
		private bool isOffline = false;
		private bool Exclusive = false;
		private IndicateDegasserState indicateDegasserState;
		private ConsoleLabel deltaPressureBox;
		private ConsoleLabel deltaPressureLabel;
		private PictureBox degasserStatePictureBox;
		private ToolTip degasserStateToolTip;
		
		/// <summary>
		/// Called during COM registration of this class, which carries a Guid and an AutoDispatch
		/// class interface; it hands the registered type to ComHelper.
		/// </summary>
		[ComRegisterFunction]
		public static void RegisterFunction(Type t)
		{
			ComHelper.RegisterSafeForScripting(t);
		}

	    /// <summary>
	    /// Called during COM unregistration; it hands the type to ComHelper to undo what
	    /// RegisterFunction set.
	    /// </summary>
	    [ComUnregisterFunction]
	    public static void UnregisterFunction(Type t)
	    {
	      ComHelper.UnregisterSafeForScripting(t);
	    }

		private bool roundedCorners = false;
		/// <summary>
		/// Keeps OnLayout from applying rounded corners more than once.
		/// </summary>
		private bool rounded = false;
		private int timerCounter = 0;
		/// <summary>
		/// -1 means no alarm has been seen yet, and alarmHelp_click then does nothing; otherwise it
		/// holds the TypeValue of the last alarm shown.
		/// </summary>
		private int alarmID = -1;
		/// <summary>
		/// Default help page that alarmHelp_click restores after it shows an alarm page.
		/// </summary>
		private string helpKeyword = "/Preparing_the_Binary_Solvent_Manager/specifying_solvent_composition_and_flow_rate.htm";

		#region Lazy Loading of Resources
		/// <summary>
		/// Last degasser health string displayed; the image changes only when a new value differs.
		/// Because it starts empty, the first non-empty status always updates the image.
		/// </summary>
		private string previousDegasserHealthCheck = string.Empty;
		/// <summary>
		/// Set to null once the command has been removed from the popup, which
		/// UpdateShutdownMenuItem uses as its removed flag.
		/// </summary>
		private MenuCommand sysShutdownCommand = null;
		/// <summary>
		/// Each of these strings is loaded on first use with ?? and then reused, so resource
		/// lookups happen once per control instead of once per status update.
		/// </summary>
		private string acquityCaptionResource = null;
		private string sealWashStateResource = null;
		private string systemStateError5Resource = null;
		private string systemStateRunning4Resource = null;
		private string functionInjectingResource = null;
		private string litersWarningResource = null;
		private string solventAPrefixResource = null;
		private string solventBPrefixResource = null;
		private string systemStateInitializationResource = null;
		private string systemStateIdleResource = null;
		private string notConnectedResource = null;
		private string delimiterResource = null;
		#endregion
		
		/// <summary>
		/// The whole setup is in one try block, so an exception is logged and the control is left
		/// with whatever was built before it.
		/// </summary>
		public BSMControlPanel()
		{
			try
			{
                // Double-buffered user painting, which fits the control being invalidated on every
                // status update.
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

                TraceLog.Initialize("AcquityConsoleLog.txt", true);

				statusLEDResource = new ConsoleStatusLED();

                Utilities.Utilities.DemandLoad();
				
				// Resources and culture must be set up before InitializeComponent and before the
				// Resources.GetString calls that supply the menu texts below.
				Resources.Initialize(this.GetType().Assembly);
				AcquityResources.SetCulture();
				
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();


				//Launch Console Button
				cpConsoleButton1 = new CPConsoleButton(this, false);
				
				// Degasser State
				indicateDegasserState = new IndicateDegasserState(this.degasserStatePictureBox, this.degasserStateToolTip);
				
				// Popup menu and commands
				popup = new PopupMenu();
				// The order matters: the Update handlers below reach Startup and Wet Prime as
				// MenuCommands[0] and [2], so inserting an item ahead of them would attach those
				// handlers to the wrong commands.
				popup.MenuCommands.AddRange(
				  new MenuCommand[] {		   
					new MenuCommand(Resources.GetString("ASMTopForm_MenuSysStartup"), new EventHandler(startupMenu_Click)),
                    sysShutdownCommand = new MenuCommand(Resources.GetString("ASMTopForm_MenuSysShutdown"), new EventHandler(shutdownMenu_Click)),
				    new MenuCommand(Resources.GetString("ASMTopForm_MenuWetPrime"), new EventHandler(wetPrimeMenu_Click)),
                    sealWashCommand = new MenuCommand(Resources.GetString("ASMTopForm_MenuPrimeSealWash"), new EventHandler(primeSealMenu_Click)),
				    new MenuCommand("-")
				});
                // Launch Console is offered only when this is not the standalone console; the
                // commands after it are referenced through variables, so the shifted positions do
                // not matter.
                if (!CPConsoleButton.IsStandaloneConsole)
                popup.MenuCommands.Add(new MenuCommand(Resources.GetString("Launch_Console"), cpConsoleButton1.LaunchConsoleMenuEvent));
				MenuCommand resetCommand;
				popup.MenuCommands.AddRange(
				  new MenuCommand[] {
				    resetCommand = new MenuCommand(Resources.GetString("BSMTopForm_MenuResetBSM"), new EventHandler(resetMenu_Click)),
				    new MenuCommand(Resources.GetString("BSMControlPanel_MenuHelp"), new EventHandler(helpMenu_Click))
				  });

				// Make menu handle event
				popup.MenuCommands[0].Update += new EventHandler(MenuItemOnlineOffline);
				sysShutdownCommand.Update += new EventHandler(UpdateShutdownMenuItem);
				popup.MenuCommands[2].Update += new EventHandler(MenuItemOnlineOffline);
				sealWashCommand.Update += new EventHandler(MenuItemOnlineOffline);
				// Seal wash gets two Update handlers: one enables it from availability and the
				// other sets its check mark from the priming state.
				sealWashCommand.Update += new EventHandler(sealWashCommand_Update);
				resetCommand.Update += new EventHandler(MenuItemNotExclusive);

				// Setup LED
				maskBmp = statusLEDResource.LEDBitmap(LED.Mode.Mask);
				// Builds a region from the mask bitmap keyed on black and clips the status LED to
				// that shape.
				maskLEDRegion = ConsoleStyles.GetRegion(maskBmp, Color.Black, true);
				statusLed.Region = maskLEDRegion;
				
				// Button image
				stopFlowBmp = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap("Talrelor.ACQUITY.CommonForms", "Talrelor.ACQUITY.Images.StopFlowTool_small.gif", new Point(0, 0));
				stopFlowDisabledBmp = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap("Talrelor.ACQUITY.CommonForms", "Talrelor.ACQUITY.Images.StopFlowToolDisabled_small.gif", new Point(0, 0));

				// Taken after InitializeComponent because ApplyResources sets the final designer
				// locations.
				origStateTextLocation = new Point(stateText.Location.X, stateText.Location.Y);
				origAlarmHelpLocation = new Point(alarmHelp.Location.X, alarmHelp.Location.Y);

				// ToolTips
				toolTip1.SetToolTip(stopFlowButton, Resources.GetString("Shutdown_StopFlow"));
				toolTip1.SetToolTip(this.deltaPressureBox, Resources.GetString("Tooltip_DeltaPressure"));
				toolTip1.SetToolTip(this.deltaPressureLabel, Resources.GetString("Tooltip_DeltaPressure"));

				// Created last, after every control it updates exists; updates are enabled later,
				// by ConnectToServer.
				realtimeThread = new RealtimeThread(this);
				realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
				realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// Records the configuration id only; no instrument is fetched until SetConfig or
		/// ConnectToServer runs.
		/// </summary>
		public BSMControlPanel(string id):this()
		{
            configID = id;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Updates are turned off and both handlers detached before anything is disposed, so
			// later thread events no longer reach this control's methods. A failure here is logged
			// and disposal still continues.
			try
			{
				realtimeThread.EnableUpdates = false;
				realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
				realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);
			}
			catch(Exception e)
			{
				TraceLog.WriteException(e);
			}

		
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSMControlPanel));
			this.caption = new Talrelor.ACQUITY.ConsoleLabel();
			this.label6 = new Talrelor.ACQUITY.ConsoleLabel();
			this.label1 = new Talrelor.ACQUITY.ConsoleLabel();
			this.flowBox = new Talrelor.ACQUITY.ConsoleLabel();
			this.pressureUnitsLabel = new Talrelor.ACQUITY.ConsoleLabel();
			this.solvent2 = new Talrelor.ACQUITY.ConsoleLabel();
			this.solvent1 = new Talrelor.ACQUITY.ConsoleLabel();
			this.pct1Box = new Talrelor.ACQUITY.ConsoleLabel();
			this.pct2Box = new Talrelor.ACQUITY.ConsoleLabel();
			this.flowUnitsLabel = new Talrelor.ACQUITY.ConsoleLabel();
			this.pumpPressureBox = new Talrelor.ACQUITY.ConsoleLabel();
			this.stateText = new Talrelor.ACQUITY.ConsoleLabel();
			this.stopFlowButton = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.label2 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			this.alarmHelp = new System.Windows.Forms.PictureBox();
			this.statusLed = new Talrelor.ACQUITY.ConsoleStatusLED();
			this.detail = new Talrelor.ACQUITY.ConsoleLabel();
			this.parameters = new System.Windows.Forms.Panel();
			this.deltaPressureBox = new Talrelor.ACQUITY.ConsoleLabel();
			this.deltaPressureLabel = new Talrelor.ACQUITY.ConsoleLabel();
			this.degasserStatePictureBox = new System.Windows.Forms.PictureBox();
			this.degasserStateToolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.caption)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solvent2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solvent1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pct1Box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pct2Box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowUnitsLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stateText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detail)).BeginInit();
			this.parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.deltaPressureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deltaPressureLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.degasserStatePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// caption
			// 
			this.caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.caption.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.caption.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)((Talrelor.ACQUITY.FontStyleType.Lower | Talrelor.ACQUITY.FontStyleType.Shadow)));
			this.caption.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.caption.DecimalPlaces = -1;
			this.caption.Exclusive = false;
			this.caption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
			this.caption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.caption, "caption");
			this.caption.Name = "caption";
			this.caption.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.caption.Offline = false;
			this.caption.TabIndex = 0;
			this.caption.WordWrap = false;
			this.caption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BSMControlPanel_MouseUp);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.label6.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.label6.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)(((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Lighten) 
            | Talrelor.ACQUITY.FontStyleType.Emboss)));
			this.label6.DecimalPlaces = -1;
			this.label6.Exclusive = false;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label6.ForeColor = System.Drawing.Color.SlateGray;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.label6.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.label6.Offline = false;
			this.label6.TabIndex = 169;
			this.label6.WordWrap = false;
			this.label6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BSMControlPanel_MouseUp);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.label1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.label1.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)(((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Lighten) 
            | Talrelor.ACQUITY.FontStyleType.Emboss)));
			this.label1.DecimalPlaces = -1;
			this.label1.Exclusive = false;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label1.ForeColor = System.Drawing.Color.SlateGray;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.label1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.label1.Offline = false;
			this.label1.TabIndex = 168;
			this.label1.WordWrap = false;
			this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BSMControlPanel_MouseUp);
			// 
			// flowBox
			// 
			this.flowBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.flowBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.flowBox.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)((((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Color) 
            | Talrelor.ACQUITY.FontStyleType.Shadow) | Talrelor.ACQUITY.FontStyleType.Lighten)));
			this.flowBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowBox.DecimalPlaces = -1;
			this.flowBox.Exclusive = false;
			this.flowBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
			this.flowBox.ForeColor = System.Drawing.Color.Blue;
			this.flowBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.flowBox, "flowBox");
			this.flowBox.Name = "flowBox";
			this.flowBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.flowBox.Offline = false;
			this.flowBox.TabIndex = 161;
			this.flowBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.flowBox.WordWrap = false;
			this.flowBox.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// pressureUnitsLabel
			// 
			this.pressureUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.pressureUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.pressureUnitsLabel.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)(((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Lighten) 
            | Talrelor.ACQUITY.FontStyleType.Emboss)));
			this.pressureUnitsLabel.DecimalPlaces = -1;
			this.pressureUnitsLabel.Exclusive = false;
			this.pressureUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.pressureUnitsLabel.ForeColor = System.Drawing.Color.SlateGray;
			this.pressureUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureUnitsLabel, "pressureUnitsLabel");
			this.pressureUnitsLabel.Name = "pressureUnitsLabel";
			this.pressureUnitsLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.pressureUnitsLabel.Offline = false;
			this.pressureUnitsLabel.TabIndex = 164;
			this.pressureUnitsLabel.WordWrap = false;
			this.pressureUnitsLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BSMControlPanel_MouseUp);
			// 
			// solvent2
			// 
			this.solvent2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.solvent2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.solvent2.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)((((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Color) 
            | Talrelor.ACQUITY.FontStyleType.Shadow) | Talrelor.ACQUITY.FontStyleType.Lighten)));
			this.solvent2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.solvent2.DecimalPlaces = -1;
			this.solvent2.Exclusive = false;
			this.solvent2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
			this.solvent2.ForeColor = System.Drawing.Color.Blue;
			this.solvent2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solvent2, "solvent2");
			this.solvent2.Name = "solvent2";
			this.solvent2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.solvent2.Offline = false;
			this.solvent2.TabIndex = 166;
			this.solvent2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.solvent2.WordWrap = false;
			this.solvent2.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// solvent1
			// 
			this.solvent1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.solvent1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.solvent1.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)((((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Color) 
            | Talrelor.ACQUITY.FontStyleType.Shadow) | Talrelor.ACQUITY.FontStyleType.Lighten)));
			this.solvent1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.solvent1.DecimalPlaces = -1;
			this.solvent1.Exclusive = false;
			this.solvent1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
			this.solvent1.ForeColor = System.Drawing.Color.Blue;
			this.solvent1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solvent1, "solvent1");
			this.solvent1.Name = "solvent1";
			this.solvent1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.solvent1.Offline = false;
			this.solvent1.TabIndex = 165;
			this.solvent1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.solvent1.WordWrap = false;
			this.solvent1.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// pct1Box
			// 
			this.pct1Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.pct1Box.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.pct1Box.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)((((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Color) 
            | Talrelor.ACQUITY.FontStyleType.Shadow) | Talrelor.ACQUITY.FontStyleType.Lighten)));
			this.pct1Box.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pct1Box.DecimalPlaces = -1;
			this.pct1Box.Exclusive = false;
			this.pct1Box.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
			this.pct1Box.ForeColor = System.Drawing.Color.Blue;
			this.pct1Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pct1Box, "pct1Box");
			this.pct1Box.Name = "pct1Box";
			this.pct1Box.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.pct1Box.Offline = false;
			this.pct1Box.TabIndex = 163;
			this.pct1Box.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pct1Box.WordWrap = false;
			this.pct1Box.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// pct2Box
			// 
			this.pct2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.pct2Box.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.pct2Box.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)((((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Color) 
            | Talrelor.ACQUITY.FontStyleType.Shadow) | Talrelor.ACQUITY.FontStyleType.Lighten)));
			this.pct2Box.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pct2Box.DecimalPlaces = -1;
			this.pct2Box.Exclusive = false;
			this.pct2Box.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
			this.pct2Box.ForeColor = System.Drawing.Color.Blue;
			this.pct2Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pct2Box, "pct2Box");
			this.pct2Box.Name = "pct2Box";
			this.pct2Box.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.pct2Box.Offline = false;
			this.pct2Box.TabIndex = 162;
			this.pct2Box.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pct2Box.WordWrap = false;
			this.pct2Box.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// flowUnitsLabel
			// 
			this.flowUnitsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.flowUnitsLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.flowUnitsLabel.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)(((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Lighten) 
            | Talrelor.ACQUITY.FontStyleType.Emboss)));
			this.flowUnitsLabel.DecimalPlaces = -1;
			this.flowUnitsLabel.Exclusive = false;
			this.flowUnitsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.flowUnitsLabel.ForeColor = System.Drawing.Color.SlateGray;
			this.flowUnitsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.flowUnitsLabel, "flowUnitsLabel");
			this.flowUnitsLabel.Name = "flowUnitsLabel";
			this.flowUnitsLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.flowUnitsLabel.Offline = false;
			this.flowUnitsLabel.TabIndex = 167;
			this.flowUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.flowUnitsLabel.WordWrap = false;
			this.flowUnitsLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BSMControlPanel_MouseUp);
			// 
			// pumpPressureBox
			// 
			this.pumpPressureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.pumpPressureBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.pumpPressureBox.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)((Talrelor.ACQUITY.FontStyleType.Lower | Talrelor.ACQUITY.FontStyleType.Emboss)));
			this.pumpPressureBox.DecimalPlaces = -1;
			this.pumpPressureBox.Exclusive = false;
			this.pumpPressureBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.pumpPressureBox.ForeColor = System.Drawing.Color.Navy;
			this.pumpPressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pumpPressureBox, "pumpPressureBox");
			this.pumpPressureBox.Name = "pumpPressureBox";
			this.pumpPressureBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.pumpPressureBox.Offline = false;
			this.pumpPressureBox.TabIndex = 170;
			this.pumpPressureBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pumpPressureBox.WordWrap = false;
			this.pumpPressureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BSMControlPanel_MouseUp);
			// 
			// stateText
			// 
			this.stateText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.stateText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.stateText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Emboss;
			this.stateText.DecimalPlaces = -1;
			this.stateText.Exclusive = false;
			this.stateText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.stateText.ForeColor = System.Drawing.Color.Navy;
			this.stateText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.stateText, "stateText");
			this.stateText.Name = "stateText";
			this.stateText.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.stateText.Offline = false;
			this.stateText.TabIndex = 171;
			this.stateText.WordWrap = false;
			this.stateText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BSMControlPanel_MouseUp);
			// 
			// stopFlowButton
			// 
			this.stopFlowButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.stopFlowButton.Image = ((System.Drawing.Image)(resources.GetObject("stopFlowButton.Image")));
			resources.ApplyResources(this.stopFlowButton, "stopFlowButton");
			this.stopFlowButton.Name = "stopFlowButton";
			this.stopFlowButton.TabIndex = 172;
			this.toolTip1.SetToolTip(this.stopFlowButton, "Stop flow now");
			this.stopFlowButton.Click += new System.EventHandler(this.stopFlowButton_Click);
			this.stopFlowButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BSMControlPanel_MouseUp);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Font = new System.Drawing.Font("Tahoma", 6F);
			this.label2.ForeColor = System.Drawing.Color.Navy;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.label2.TabIndex = 173;
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// toolTip1
			// 
			this.toolTip1.ShowAlways = true;
			// 
			// alarmHelp
			// 
			this.alarmHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.alarmHelp.Image = ((System.Drawing.Image)(resources.GetObject("alarmHelp.Image")));
			this.alarmHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.alarmHelp, "alarmHelp");
			this.alarmHelp.Name = "alarmHelp";
			this.alarmHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.alarmHelp.TabIndex = 182;
			this.alarmHelp.TabStop = false;
			this.alarmHelp.Visible = false;
			this.alarmHelp.Click += new System.EventHandler(this.alarmHelp_click);
			// 
			// statusLed
			// 
			this.statusLed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.statusLed, "statusLed");
			this.statusLed.Mode = LED.Mode.Off;
			this.statusLed.Name = "statusLed";
			this.statusLed.TabIndex = 183;
			this.statusLed.TabStop = false;
			// 
			// detail
			// 
			this.detail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.detail.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedForeColor;
			this.detail.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)(((Talrelor.ACQUITY.FontStyleType.Lower | Talrelor.ACQUITY.FontStyleType.Color) 
            | Talrelor.ACQUITY.FontStyleType.Shadow)));
			this.detail.DecimalPlaces = -1;
			this.detail.Exclusive = false;
			this.detail.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.detail.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.detail, "detail");
			this.detail.Name = "detail";
			this.detail.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.detail.Offline = false;
			this.detail.TabIndex = 184;
			this.detail.Visible = false;
			this.detail.WordWrap = true;
			// 
			// parameters
			// 
			this.parameters.Controls.Add(this.deltaPressureBox);
			this.parameters.Controls.Add(this.deltaPressureLabel);
			this.parameters.Controls.Add(this.pct2Box);
			this.parameters.Controls.Add(this.pumpPressureBox);
			this.parameters.Controls.Add(this.flowUnitsLabel);
			this.parameters.Controls.Add(this.pct1Box);
			this.parameters.Controls.Add(this.solvent1);
			this.parameters.Controls.Add(this.solvent2);
			this.parameters.Controls.Add(this.pressureUnitsLabel);
			this.parameters.Controls.Add(this.label6);
			this.parameters.Controls.Add(this.flowBox);
			this.parameters.Controls.Add(this.label1);
			resources.ApplyResources(this.parameters, "parameters");
			this.parameters.Name = "parameters";
			this.parameters.TabIndex = 185;
			// 
			// deltaPressureBox
			// 
			this.deltaPressureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.deltaPressureBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.deltaPressureBox.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)((Talrelor.ACQUITY.FontStyleType.Lower | Talrelor.ACQUITY.FontStyleType.Emboss)));
			this.deltaPressureBox.DecimalPlaces = 0;
			this.deltaPressureBox.Exclusive = false;
			this.deltaPressureBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.deltaPressureBox.ForeColor = System.Drawing.Color.Navy;
			this.deltaPressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.deltaPressureBox, "deltaPressureBox");
			this.deltaPressureBox.Name = "deltaPressureBox";
			this.deltaPressureBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.deltaPressureBox.Offline = false;
			this.deltaPressureBox.TabIndex = 184;
			this.deltaPressureBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.deltaPressureBox.WordWrap = false;
			// 
			// deltaPressureLabel
			// 
			this.deltaPressureLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.deltaPressureLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BlockedBackColor;
			this.deltaPressureLabel.ConsoleFontStyle = ((Talrelor.ACQUITY.FontStyleType)(((Talrelor.ACQUITY.FontStyleType.Blur | Talrelor.ACQUITY.FontStyleType.Lighten) 
            | Talrelor.ACQUITY.FontStyleType.Emboss)));
			this.deltaPressureLabel.DecimalPlaces = -1;
			this.deltaPressureLabel.Exclusive = false;
			this.deltaPressureLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.deltaPressureLabel.ForeColor = System.Drawing.Color.SlateGray;
			this.deltaPressureLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.deltaPressureLabel, "deltaPressureLabel");
			this.deltaPressureLabel.Name = "deltaPressureLabel";
			this.deltaPressureLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Decimal;
			this.deltaPressureLabel.Offline = false;
			this.deltaPressureLabel.TabIndex = 183;
			this.deltaPressureLabel.WordWrap = false;
			// 
			// degasserStatePictureBox
			// 
			resources.ApplyResources(this.degasserStatePictureBox, "degasserStatePictureBox");
			this.degasserStatePictureBox.Name = "degasserStatePictureBox";
			this.degasserStatePictureBox.TabIndex = 186;
			this.degasserStatePictureBox.TabStop = false;
			this.degasserStatePictureBox.Visible = false;
			// 
			// degasserStateToolTip
			// 
			this.degasserStateToolTip.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.degasserStateToolTip.IsBalloon = true;
			this.degasserStateToolTip.ShowAlways = true;
			// 
			// BSMControlPanel
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.Controls.Add(this.degasserStatePictureBox);
			this.Controls.Add(this.parameters);
			this.Controls.Add(this.statusLed);
			this.Controls.Add(this.alarmHelp);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.stopFlowButton);
			this.Controls.Add(this.stateText);
			this.Controls.Add(this.caption);
			this.Controls.Add(this.detail);
			this.Name = "BSMControlPanel";
			resources.ApplyResources(this, "$this");
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BSMControlPanel_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this.caption)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solvent2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solvent1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pct1Box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pct2Box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowUnitsLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stateText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detail)).EndInit();
			this.parameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.deltaPressureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deltaPressureLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.degasserStatePictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fetches the instrument only when none is held or the id has changed, so repeated calls
		/// with the same id keep the current adapter.
		/// </summary>
		public void SetConfig(string id)
		{
			if ((iRemoteBSM == null) || (configID != id))
			{
				configID = id;
				iRemoteBSM = Globals.GetRemoteInstrument<CachedRemoteBSMAdapter>(configID);
			}
			TraceLog.Write(TraceLevel.Info, "ConnectToServer : true", "BSM Control Panel");
		}

        /// <summary>
        /// Reconnects with the console arguments stored by the last ConnectToServer call.
        /// </summary>
        private bool ReconnectToServer()
        {
            return ConnectToServer(cpConsoleButton1.ConsoleArgs);
        }


        /// <summary>
        /// Returns true only if the remote system and instrument lookup finished without an
        /// exception. Updates are enabled and SetRoles runs whether or not that succeeded.
        /// </summary>
        public bool ConnectToServer(string consoleArgs)
        {
            bool bConnect = false;

            cpConsoleButton1.ConsoleArgs = consoleArgs;
            try
            {
                string instType = Identity.Info().InstrumentType;

                // When called from acquity.cs, id is not set up.
                if (String.IsNullOrEmpty(configID))
                {
                    // Takes the first argument containing "=<instrument type>#" and uses the text
                    // after its first '='. For type T, the argument "key=T#2" gives configID
                    // "T#2". If no argument matches, configID stays empty.
                    string[] argList = Connection.ConsoleArgList(consoleArgs);
                    foreach (string arg in argList)
                    {
                        if (arg.Contains("=" + instType + "#"))
                        {

                            int position = arg.IndexOf("=");
                            configID = arg.Substring(position + 1);
                            break;
                        }
                    }
                }

                {
                    Globals.CreateRemoteSystem(consoleArgs);
					var rm = Globals.Remote;
					iAutomation = rm as IRemoteAutomation;
					var rs = rm.RemoteSystem;
                    string sysConfigXml = rs.SystemConfigXml;
                    // The brand defaults to "Acquity" and switches to "nanoAcquity" only if pump 0
                    // exists and answers true to the IsNanoPump command.
                    Brand.Set("Acquity");
                    var pump = rs.Pump(0);
                    if( pump != null && pump.DoCommand("<IsNanoPump/>") )
                        Brand.Set("nanoAcquity");

                    // When MassLynx is running, use the instrument list instead
                    // of the system configuration.
                    {
                        if (Globals.MassLynxIsRunning())
                        {
                            sysConfigXml = rs.InstrumentList;

                        }
                    }
                    // Set the instrument style based on id.
                    Globals.systemStyle.SetType(sysConfigXml);
                    iRemoteBSM = Globals.GetRemoteInstrument<CachedRemoteBSMAdapter>(configID);
                }

                bConnect = true;
                TraceLog.Write(TraceLevel.Info, 
                    "ConnectToServer : " + bConnect.ToString(), "BSM Control Panel");
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                bConnect = false;
            }
            // Updates are switched on even after a failed connection; the display handler then
            // shows the not-connected state when no status arrives.
            if (realtimeThread != null)
                realtimeThread.EnableUpdates = true;

            SetRoles();

            return bConnect;
        }

		/// <summary>
		/// Takes the instrument as given and derives configID from the arguments only when it is
		/// null. SetRoles then reloads iRemoteBSM from configID. This overload always returns true.
		/// </summary>
		public bool ConnectToServer(IRemoteBSM bsm, string consoleArgs)
		{
            cpConsoleButton1.ConsoleArgs = consoleArgs;
			iRemoteBSM = bsm;
			realtimeThread.EnableUpdates = true;

			if (iRemoteBSM == null) //if called from acquity.cs, configID is not setup.
			{
				string instType = Identity.Info().InstrumentType;

				string[] argList = Connection.ConsoleArgList(consoleArgs);
				foreach (string arg in argList)
				{
					if(arg.Contains("=" + instType + "#"))
					{
						int position = arg.IndexOf("=");
						configID = arg.Substring(position + 1);
						break;
					}
				}

			}
			SetRoles();
			return true;
		}

		/// <summary>
		/// The prime is sent only if a remote system exists and the dialog returns OK. The result
		/// is true even when nothing was sent, and false only when an exception was caught.
		/// </summary>
		public bool ShowWetPrime()
		{
			bool bCloseOk = false;

			try
			{
				if (Globals.Remote != null)
				{
					using (BSMWetPrimeForm wetPrime = new BSMWetPrimeForm())
					{
						if (wetPrime.ShowDialog() == DialogResult.OK)
							iRemoteBSM.PrimePump(wetPrime.TimeMinutes, 
								wetPrime.SolventA, wetPrime.SolventB);
					}
				}
				bCloseOk = true;
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
				bCloseOk = false;
			}
			return bCloseOk;
		}


		/// <summary>
		/// The clicked label picks the field the flow dialog opens on; flowBox, or any other label,
		/// falls through to Flow. The result is the dialog's own result, or false when no
		/// instrument is held.
		/// </summary>
		public bool ShowSetFlow(Label sender)
		{
			if (iRemoteBSM != null)
			{
				using (AcquityBSMFlowForm acquityFlow = new AcquityBSMFlowForm(iRemoteBSM))
				{
					acquityFlow.Nano = false;
					BSMFlowForm.Input input = BSMFlowForm.Input.Flow;
					if (sender == pct1Box)
						input = BSMFlowForm.Input.PercentA;
					else if (sender == pct2Box)
						input = BSMFlowForm.Input.PercentB;
					else if (sender == solvent1)
						input = BSMFlowForm.Input.SolventA;
					else if (sender == solvent2)
						input = BSMFlowForm.Input.SolventB;
					return acquityFlow.ShowSetFlow(input);
				}
			}
			else
				return false;
		}

		// resets the pump
		public bool ResetInstrument()
		{
			// True only when ResetPump returned without throwing; with no instrument the result is
			// false.
			bool bReset = false;
			try
			{
				if (iRemoteBSM != null)
				{
                    iRemoteBSM.ResetPump();
                    bReset = true;
				}
					
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
				bReset = false;
			}
			return bReset;
		}

		public bool StopFlow()
		{
			// True only when StopPump returned without throwing; with no instrument the result is
			// false.
			bool bStop = false;

			try
			{
				if (iRemoteBSM != null)
				{
					iRemoteBSM.StopPump();
					bStop = true;
				}
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
				bStop = false;
			}
			return bStop;
		}

		public bool SetSealWash(bool bOn)
		{
			// The action follows the last known priming state rather than the argument. When not
			// priming, it asks for confirmation and then starts; when priming, it stops without
			// asking. True means a call was made.
			bool bSet = false;

			try
			{
				if (iRemoteBSM != null)
				{
					if (!isSealWashPriming) 
					{
						if (AcquityMessageBox.Show(
							Resources.GetString("BSMControlPanel_StartSealWashPrimeMessage"),
							Resources.GetString("BSMControlPanel_PrimeSealWashCaption"),
							MessageBoxButtons.YesNo,
							AcquityMessageBox.MessageType.Ask) == DialogResult.Yes)
						{
							iRemoteBSM.SetSealWash(true);
							bSet = true;
						}
					}
					else
					{
						iRemoteBSM.SetSealWash(false);
						bSet = true;
					}
				}
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
				bSet = false;
			}
			return bSet;
		}

		/// <summary>
		/// When an active automation server gives a non-empty message for this configuration, the
		/// detail label replaces the parameters panel; an empty message restores the panel. Returns
		/// whether the detail is shown.
		/// </summary>
		bool ShowAutomationDetail()
		{
			string s = string.Empty;
			if (iAutomation != null)
			{
				var server = iAutomation.AutomationServer as IAutomationServer2;
				if (server != null && server.IsActive)
					s = server.GetControlPanelMessage(configID);
			}

			// Hide common BSM controls and show remote BSM detail
			bool bVisible =  !string.IsNullOrEmpty(s);
			detail.Visible = bVisible;
			detail.Text = s;
			parameters.Visible = !bVisible;
			return bVisible;
		}

		private void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
		{
			try
			{
				// The automation interface is picked up lazily, because Globals.Remote may not
				// exist when the control is built.
				iAutomation = iAutomation ?? Globals.Remote as IRemoteAutomation;
				bool detailVisible = ShowAutomationDetail();

				if (iRemoteBSM != null)
				{
					// The offline flag comes from the shared instrument globals for configID, not
					// from the status XML.
					isOffline = !InstrumentGlobals<IRemoteBSM>.IsOnline(configID);
					if (string.IsNullOrEmpty(iRemoteBSM.RoleName))
					{
						acquityCaptionResource = acquityCaptionResource ?? Resources.GetString("BSMControlPanel_ACQUITYCaption");
						caption.TruncatedText = acquityCaptionResource;
					}
					else
						caption.TruncatedText = iRemoteBSM.RoleName;
				}
				// A null, empty or non-string status object goes to the not-connected branch at
				// the end.
				string xmlString = oStatusXml as string;
				if ((!string.IsNullOrEmpty(xmlString)))
				{
					var doc = new XmlDocument();
					doc.LoadXml(xmlString);
					var s = doc.DocumentElement;
					var alarm = s["LedAlarm"];

					SystemParameters.SetValue("IsNano", _IsNanoPump); 

					// Degasser health is read only when BSMGlobals.IsServer171 reports true for
					// this instrument's name.
					if (BSMGlobals.IsServer171(true, iRemoteBSM.Name))
					{
						//Check for degasser state
						string currentDegasserHealthCheck = s["DegasserHealthCheckStatus"].InnerText;
						if (!previousDegasserHealthCheck.Equals(currentDegasserHealthCheck))
						{
							previousDegasserHealthCheck = currentDegasserHealthCheck;
							IndicateDegasserState.DegasserStateEnum degasserStatus = indicateDegasserState.ReturnTheDegasserStateEnum(currentDegasserHealthCheck);
							indicateDegasserState.ShowDegasserStateImage(degasserStatus);
						} 
					}

					sealWashStateResource = sealWashStateResource ?? Resources.GetICSEnumeration("tSealWashState", "SealWashStatePriming_3");
					// Priming is detected by comparing the status text with the localized
					// enumeration string for the priming state.
					isSealWashPriming = s["SealWashState"].InnerText == sealWashStateResource;

					float litersPumped = Convert.ToSingle(s["LitersPumped"].InnerText,
						NumberFormatInfo.InvariantInfo);
					float litersThreshold = Convert.ToSingle(s["LitersPumpedThreshold"].InnerText,
						NumberFormatInfo.InvariantInfo);

					string almText = string.Empty;

					// A threshold of 0 or less turns the warning off. Example: 120 liters pumped
					// with a threshold of 100 adds the liters warning, while a threshold of 0
					// never does.
					if ((litersPumped > litersThreshold) && (litersThreshold > 0))
					{
						litersWarningResource = litersWarningResource ?? Resources.GetString("BSMLitersWarning");
						almText += litersWarningResource;
					}

					// Receives the warning text, or an empty string when there is none.
					cpConsoleButton1.SetState(almText);

					flowUnitsLabel.Text = s["FlowUnits"].InnerText;
					// Exclusive is updated only while online, so the last known value is kept when
					// the instrument goes offline.
					if (!isOffline)
						Exclusive = (s["IsExclusive"].InnerText == "true");

					solventAPrefixResource = solventAPrefixResource ?? Resources.GetString("SolventAPrefix");
					solvent1.TruncatedText = solventAPrefixResource + s["SolventSelectA"].InnerText;
					
					solventBPrefixResource = solventBPrefixResource ?? Resources.GetString("SolventBPrefix");
					solvent2.TruncatedText = solventBPrefixResource +  s["SolventSelectB"].InnerText;
					
					flowBox.Text = s["Flow"].InnerText;
					// The flow text is parsed with the invariant culture; any value above 0 shows
					// the active stop image, so "0.000" shows the disabled image.
					var flow = Convert.ToSingle(flowBox.Text, NumberFormatInfo.InvariantInfo);
					stopFlowButton.Image = flow > 0 ? stopFlowBmp : stopFlowDisabledBmp;
					pct1Box.Text = s["CompositionA"].InnerText;
					pct2Box.Text = s["CompositionB"].InnerText;
					// The pressure units are refreshed before both pressures are localized, so the
					// values and both unit labels use the same units.
					Globals.ResetPressureUnits();

					pumpPressureBox.Text = Globals.LocalizePressure(s["Pressure"].InnerText);
					pressureUnitsLabel.Text = Globals.PressureUnits;

					deltaPressureBox.Text = Globals.LocalizePressure(s["PressureRippleADelta"].InnerText);
					deltaPressureLabel.Text = "∆ " + Globals.PressureUnits;

					// set the LedState
					statusLed.Mode = statusLEDResource.StringToMode(s["LedState"].InnerText);

					// SystemState
					systemStateError5Resource = systemStateError5Resource ?? Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
					string systemState = s["State"].InnerText;
					// An error state gets the Color font style; every other state uses plain
					// emboss.
					if (systemState == systemStateError5Resource)
						stateText.ConsoleFontStyle = FontStyleType.Color | FontStyleType.Emboss;
					else
						stateText.ConsoleFontStyle = FontStyleType.Emboss;

					// State text selection: an error with alarm text shows that text and the help
					// icon; an error without text shows the state name; running shows
					// "Function<delimiter>FunctionTextID" unless it is injecting; initializing
					// shows FunctionTextID; idle shows nothing; any other state shows its name.
					if (systemState == systemStateError5Resource)
					{
						if (alarm["Text"].InnerText != "")
						{
							stateText.TruncatedText = alarm["Text"].InnerText;
							// A TypeValue outside the Int16 range throws, and the outer catch logs
							// it. alarmID is not reset when the alarm clears; only the icon is
							// hidden.
							alarmID = Convert.ToInt16(alarm["TypeValue"].InnerText);
							alarmHelp.Visible = true;
						}
						else
						{
							stateText.TruncatedText = systemStateError5Resource;
							alarmHelp.Visible = false;
						}
					}
					else
					{
						systemStateRunning4Resource = systemStateRunning4Resource ?? Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
						if (systemState == systemStateRunning4Resource)
						{
							functionInjectingResource = functionInjectingResource ?? Resources.GetICSEnumeration("tFunction", "FunctionInjecting_1001");
							if (s["Function"].InnerText != functionInjectingResource)
							{
								delimiterResource = delimiterResource ?? Resources.GetString("StateDelimiter");
								stateText.TruncatedText = 
									s["Function"].InnerText + delimiterResource + 
									s["FunctionTextID"].InnerText;
							}
							else
								stateText.TruncatedText = systemState;
							alarmHelp.Visible = false;
						}
						else
						{
							systemStateInitializationResource = systemStateInitializationResource ?? Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");
							if (systemState == systemStateInitializationResource)
							{
								stateText.TruncatedText = s["FunctionTextID"].InnerText;
								alarmHelp.Visible = false;
							}
							else
							{
								systemStateIdleResource = systemStateIdleResource ?? Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
								if (systemState == systemStateIdleResource)
								{
									stateText.TruncatedText = "";
									alarmHelp.Visible = false;
								}
								else
								{
									stateText.TruncatedText = systemState;
									alarmHelp.Visible = false;
								}
							}
						}
					}
				}
				else
				{	// Not connected
					// Not connected: the LED is disabled and isOffline is forced true, so
					// SetControlState greys out the child controls.
					statusLed.Mode = LED.Mode.Disabled;
					isOffline = true;
					notConnectedResource = notConnectedResource ?? Resources.GetString("BSMControlPanel_NotConnected");
					stateText.TruncatedText = notConnectedResource;
				}
				// With the help icon shown, the text keeps its designer position; without it, the
				// text moves left to the icon's X so no gap is left.
				if (alarmHelp.Visible)
					stateText.Location = new Point(origStateTextLocation.X, origStateTextLocation.Y);
				else
					stateText.Location = new Point(origAlarmHelpLocation.X, origStateTextLocation.Y);
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
			// The repaint and the flag propagation run even after an exception, so the controls
			// still get the current offline and exclusive flags.
			this.Invalidate(true);
			foreach (Control ctl in this.Controls)
				SetControlState(ctl);
		}

		/// <summary>
		/// Walks the control tree depth first. Only leaf controls get the flags, so a container
		/// that is itself an IConsoleControl is not updated directly.
		/// </summary>
		private void SetControlState(Control ctl)
		{
			if ((ctl.Controls != null) && (ctl.Controls.Count > 0))
			{
				foreach (Control c in ctl.Controls)
					SetControlState(c);
			}
			else
			{
				IConsoleControl ic = ctl as IConsoleControl;
				if (ic != null)
				{
					ic.Offline = isOffline;
					ic.Exclusive = Exclusive;
				}
			}
		}

		private void realtimeThread_RealTimeThreadEvent(out object statusObject)
		{
			// Null is handed back when no instrument is held or the fetch throws, and the display
			// handler then shows not connected.
			statusObject = null;
			try
			{
                if (iRemoteBSM != null)
                {
                    string connectstatus = InstrumentGlobals<IRemoteBSM>.StatusXml(configID);
                    _IsNanoPump = iRemoteBSM.IsNanoPump;
                    statusObject = connectstatus;
                }
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// Calls StopPump directly rather than through StopFlow, so here there is no result and no
		/// logging.
		/// </summary>
		void stopFlowButton_Click(object sender, EventArgs e)
		{
			if (iRemoteBSM != null)
				iRemoteBSM.StopPump();
		}

		/// <summary>
		/// Shared by the flow, solvent and percentage labels; ShowSetFlow uses the sender to choose
		/// the field.
		/// </summary>
		void flowBox_Click(object sender, EventArgs e)
		{
			var lable = sender as Label;
			if (lable != null)
				ShowSetFlow(lable);
		}

		void sysPrepMenu_Click(object sender, EventArgs e)
		{
			SysPrepForm.RunSysPrep();
		}

		void startupMenu_Click(object sender, EventArgs e)
		{
			SysStartupForm.RunStartup();
		}

		void shutdownMenu_Click(object sender, EventArgs e)
		{
			// The shutdown dialog is opened with its defaults applied first.
			using (SysShutdownForm shutdownForm = new SysShutdownForm(true, true))
			{
				shutdownForm.ApplyDefaults();
				shutdownForm.ShowDialog();
			}
		}


		void wetPrimeMenu_Click(object sender, EventArgs e)
		{
			ShowWetPrime();
		}

		void resetMenu_Click(object sender, EventArgs e)
		{
			ResetInstrument();
		}

		void helpMenu_Click(object sender, EventArgs e)
		{
			// Points the F1 help at the solvent composition and flow rate page, then opens it.
			F1HelpFilter.SetHelpID(this, BSMGlobals.HelpFile, 
				"Preparing_the_Binary_Solvent_Manager/specifying_solvent_composition_and_flow_rate.htm");
			F1HelpFilter.ShowContextHelp();

		}
		
		void primeSealMenu_Click(object sender, EventArgs e)
		{
			// Toggles seal wash priming; SetSealWash decides from the same flag whether to start
			// or stop.
			SetSealWash(!isSealWashPriming);
		}

		#region Right Click menu Stuff

		/// <summary>
		/// Wired to the panel and most of its child labels, so a right click on any of them opens
		/// the popup at the cursor's screen position.
		/// </summary>
		private void BSMControlPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				popup.TrackPopup(this.PointToScreen(new Point(e.X, e.Y)));
			}
		}

		void sealWashCommand_Update(object sender, EventArgs e)
		{
			// The check mark mirrors the priming state taken from the last status XML.
			var menu = sender as MenuCommand;
			menu.Checked = isSealWashPriming;
		}

		/// <summary>
		/// Enabled only while an instrument is held and reports itself available.
		/// </summary>
		void MenuItemOnlineOffline(object sender, EventArgs e)
		{
		    if (iRemoteBSM != null)
		      ((MenuCommand)sender).Enabled = iRemoteBSM.IsAvailable;
		    else
			    ((MenuCommand)sender).Enabled = false;
		}

		/// <summary>
		/// With no automation interface, or an unlicensed automation server, the shutdown command
		/// is removed and the field nulled. Nothing re-adds it later, so the removal lasts for this
		/// control's lifetime.
		/// </summary>
		void UpdateShutdownMenuItem(object sender, EventArgs e)
		{
            iAutomation = iAutomation ?? Globals.Remote as IRemoteAutomation;

            if ((iAutomation == null) || (!iAutomation.AutomationServer.Licensed))
			{
				if (popup.MenuCommands.Contains(sysShutdownCommand))
				{
					popup.MenuCommands.Remove(sysShutdownCommand);
					sysShutdownCommand = null;
				}
			}
			if (sysShutdownCommand != null) MenuItemOnlineOffline(sender, e);
		}

		/// <summary>
		/// Reset is disabled while the instrument is exclusive, and also when no instrument is
		/// held.
		/// </summary>
		void MenuItemNotExclusive(object sender, EventArgs e)
		{
		  if (iRemoteBSM != null)
		    ((MenuCommand) sender).Enabled = !iRemoteBSM.IsExclusive;
		  else
		    ((MenuCommand)sender).Enabled = false;
		}
		#endregion

		/// <summary>
		/// Read by OnLayout; setting it after corners have been applied has no further effect,
		/// because rounded stays true.
		/// </summary>
		public bool RoundedCorners
		{
			get { return roundedCorners; }
			set { roundedCorners = value; }
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			if (RoundedCorners && (!rounded))
			{	// needs to wait till after the handle is created so it works right in .NET 3.5 too
				ConsoleStyles.MakeRoundedCorners(this);
				rounded = true;
			}
			base.OnLayout (levent);
		}

		/// <summary>
		/// Reloads the instrument for configID and counts the BSMs among the remote interfaces.
		/// With no role name and more than one BSM, the role name becomes "&lt;caption&gt;
		/// [&lt;serial&gt;]", which the display handler then shows as the caption. Otherwise the
		/// caption is set directly.
		/// </summary>
		private void SetRoles()
		{
			iRemoteBSM = Globals.GetRemoteInstrument<CachedRemoteBSMAdapter>(configID);
			TraceLog.Write(TraceLevel.Info, "ConnectToServer : true", "BSM Control Panel");
			int bsmCount = Globals.Remote.RemoteInterfaces.Count(bsm => bsm is IRemoteBSM);
			IInstrumentBase2 iFace = iRemoteBSM;
			if (iFace == null || string.IsNullOrEmpty(iFace.RoleName))
			{
				acquityCaptionResource = acquityCaptionResource ?? Resources.GetString("BSMControlPanel_ACQUITYCaption");
				if (bsmCount > 1 && iFace != null)
				{
					// When more then one BSM is present add the serial number as discriminator
					iFace.RoleName = string.Format("{0} [{1}]",
						acquityCaptionResource, iRemoteBSM.SerialNumber);
				}
				else
				{
					caption.TruncatedText = acquityCaptionResource;
				}
			}
			else
				caption.TruncatedText = iFace.RoleName;
		}

        /// <summary>
        /// alarmID below 3000 opens the page from the sub help file; any other value opens it from
        /// the main file. Example: alarmID 2500 opens HelpSubFileAlarmPage +
        /// "/Alarm_Help_2500.htm". The default keyword is restored afterwards so that F1 again
        /// opens the general page.
        /// </summary>
        private void alarmHelp_click(object sender, EventArgs e)
        {
            if (alarmID == -1) return;

            IdentityInfo info = Identity.Info();
            string helpFilePath = info.HelpFile+".chm";
            string helpSubFilePath = info.HelpSubFile+".chm::";

            String alarmPage;

            //alarmHelpPage for standalone console.
            if (alarmID < 3000)
            {
                alarmPage = info.HelpSubFileAlarmPage + "/Alarm_Help_" + alarmID.ToString() + ".htm";
                F1HelpFilter.SetHelpID(this, helpSubFilePath, alarmPage, helpFilePath);
            }
            // alarmHelpPage for integrated consoles
            else
            {
                alarmPage = info.HelpFileAlarmPage + "/Alarm_Help_" + alarmID.ToString() + ".htm";
                F1HelpFilter.SetHelpID(this, "", alarmPage, helpFilePath);
            }
            F1HelpFilter.ShowContextHelp();
            // Set Actual help keyWord, since we modified the keyword to show the alarm help page.
            F1HelpFilter.SetHelpID(this, helpSubFilePath, helpKeyword, helpFilePath);
        }
    }
}
