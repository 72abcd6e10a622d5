/*
 * Shows live readbacks of a two-channel (A/B) solvent pump as a schematic, and lets the user
 * change flow, composition, solvent selection and vent valve position. A RealtimeThread drives the
 * updates in two steps. Its RealTimeThreadEvent handler fetches the status XML and caches the nano
 * and interactive flags. Its DisplayStatusDataEvent handler parses that XML into pumpRoot and
 * pushes the values into labels, LEDs, toolbar buttons and the vent valve picture. Click handlers
 * read current values from pumpRoot or label text, open a dialog, and send the result through
 * IRemoteBSM. Activation turns updates on; deactivation turns them off and gives up interactive
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using Microsoft.Samples;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Form for the pump schematic; it is hidden from COM. Only the two-argument constructor
	/// connects it to an instrument and a realtime thread.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CoreBSMSchematicForm : ConsoleForm
	{

		#region member variables
		/// <summary>
		/// Created only by the two-argument constructor, so it stays null after the parameterless
		/// one. It raises both the status-fetch and the status-display events handled below.
		/// </summary>
		RealtimeThread				realtimeThread = null;
		ConsoleLabel				label24;
		ConsoleLabel				label20;
		ConsoleLabel				label17;
		ConsoleLabel				label16;
		ConsoleLabel				label15;
		ConsoleLabel				label8;
		ConsoleLabel				label7;

		ConsoleLabel				label9;
		ConsoleLabel				solventA2;
		ConsoleLabel				solventB1;
		ConsoleLabel				solventB2;
		ConsoleLabel				solventA1;

		ConsoleLabel				primaryA;
		ConsoleLabel				primaryB;
		ConsoleLabel				accumulatorB;
		ConsoleLabel				accumulatorA;
		ConsoleLabel				label1;
		ConsoleLabel				label4;
		ConsoleLabel				label5;
		ConsoleLabel				label6;
		ConsoleLabel				label10;
		ConsoleLabel				label11;
		ConsoleLabel				label12;

		ConsoleLabel				label13;
		ConsoleLabel				label3;

		/// <summary>
		/// Root element of the most recent status XML, replaced on each non-empty update. It is
		/// null until the first update, and every click handler that indexes it relies on at least
		/// one update having arrived.
		/// </summary>
		XmlNode						pumpRoot;

		ConsoleLabel				pressureLeftA;
		ConsoleLabel				pressureRightA;
		ConsoleLabel				pressureLeftB;
		ConsoleLabel				pressureRightB;
		ConsoleLabel				flowRateA;
		ConsoleLabel				flowRateB;
		ConsoleLabel				flowRateSystem;
		ConsoleLabel				compositionB;
		MenuControl					topMenu;
		ConsoleLabel				compositionA;
		ConsoleLabel				pressureSystem;
		ConsoleLabel				pressureDegasser;
		ConsoleLabel				solventBName;
		ConsoleLabel				solventAName;
		ConsoleLabel				degasserState;
		ConsoleLabel				sealWashState;
		ConsoleLabel				sealWashRate;
		PictureBox					leakDetector;
		ConsoleLabel				leakDetectorState;
		PictureBox					pictureBox1;
		ConsoleLabel				label19;
		ConsoleLabel				pumpState;
		ConsoleLabel				power;
		BinarySolventManagerTopForm	bsmTopForm;
		Panel						schematicPanel;
		PictureBox					pictureBox2;
		ConsoleStatusLED			consoleStatusLED1;
		ConsoleStatusLED			consoleStatusLED2;
		ConsoleLabel				solventSelectA;
		ConsoleLabel				solventSelectB;
		PictureBox					pressureLeftADetail;
		PictureBox					pressureRightADetail;
		PictureBox					pressureLeftBDetail;
		PictureBox					pressureRightBDetail;
		PictureBox					leakDetectorStateDetail;
		PictureBox					ledPanelDetail;
		PictureBox					ventValveDetail;
		PictureBox					ventValvePicture;
		PictureBox					powerSupplyState;
		ConsolePanel				ledPanel;
		ConsoleLabel				consoleLabel1;
		ConsoleLabel				consoleLabel2;
		ConsoleStatusLED			powerLed;
		ConsoleStatusLED			statusLed;
		ConsoleLabel				sampleManagerLabel;
		ConsoleLabel				outletLabel;
		ConsoleLabel				measuredFlowB;
		ConsoleLabel				measuredFlowA;
		ConsoleStatusLED			statusLEDResource;
		LocalizationFilter			localizationFilter1;
		public PictureBox			VistaAutosampler;

		private bool				initialized		= false;
		private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Remote pump interface. All flow, reset and vent commands go through it, or through its Name.
    /// </summary>
    private IRemoteBSM iRemoteBSM = null;

    /// <summary>
    /// Popup for the detail clicks, created on first use by ShowDetail and reused after that.
    /// </summary>
    private ComponentInfo		info			= null;
		/// <summary>
		/// Mirror of the SolventSelectA/B readbacks, refreshed on every status update. Flow and
		/// composition edits pass these values through unchanged, so those edits never change the
		/// solvent selection.
		/// </summary>
		Solvents					solSelectA = Solvents.Solvent1;
		Solvents					solSelectB = Solvents.Solvent1;
		/// <summary>
		/// Vent valve images loaded from embedded resources in the constructor. This form owns them
		/// and releases them in Dispose.
		/// </summary>
		private Bitmap				ventValveSystemBm = null;
		private Bitmap				ventValveVentBm = null;
		private Bitmap				ventValveBlockedBm = null;
		private Bitmap				ventValveUnknownBm = null;
		private ConsoleLabel label18;
		private ConsoleLabel ventValve;
		public ConsoleToolBar toolbar = null;
		/// <summary>
		/// Localized strings fetched on the first status update through ??, then reused.
		/// </summary>
		private string				schematicFlowUnitsResource = null;
		private string				sealWashRateUnitsResource = null;
		private string				compUnitsResource = null;
		private string				primingResource	= null;
		private string				sysprepResource = null;
		/// <summary>
		/// Filled lazily from iRemoteBSM.Name by the InstrumentID getter.
		/// </summary>
		private string				instrumentID = "";
		/// <summary>
		/// Written by the status-fetch callback and read by the display callback, which then
		/// decides units and toolbar state without querying the remote again.
		/// </summary>
		private bool				_IsNanoPump = false;
		private bool				_IsInteractive = false;
		#endregion

		#region Constructor
		/// <summary>
		/// Builds the controls only. The remote, the toolbar and the realtime thread all stay null.
		/// </summary>
		public CoreBSMSchematicForm()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		// used to create component form
		public CoreBSMSchematicForm(IRemoteBSM iRemote, BinarySolventManagerTopForm pumpForm)
		{
      iRemoteBSM = null;
      initialized = false;
      components = null;
      info = null;
      solSelectA = Solvents.Solvent1;
      solSelectB = Solvents.Solvent1;
      ventValveSystemBm = null;
      ventValveVentBm = null;
      ventValveBlockedBm = null;
      ventValveUnknownBm = null;
      toolbar = null;
      schematicFlowUnitsResource = null;
      sealWashRateUnitsResource = null;
      compUnitsResource = null;
      primingResource = null;
      sysprepResource = null;
      instrumentID = "";
      _IsNanoPump = false;
      _IsInteractive = false;
			try
			{
				// Not created by InitializeComponent. It is used only to convert the LedState
				// readback string into an LED mode.
				statusLEDResource	= new ConsoleStatusLED();
				InitializeComponent();

				// Overrides the designer value of -1 for these labels: pressures show whole
				// numbers and the degasser shows two decimals.
				pressureSystem.DecimalPlaces	= 0;
				pressureLeftA.DecimalPlaces		= 0;
				pressureRightA.DecimalPlaces	= 0;
				pressureLeftB.DecimalPlaces		= 0;
				pressureRightB.DecimalPlaces	= 0;
				pressureDegasser.DecimalPlaces	= 2;
	
				iRemoteBSM	= iRemote;
				Exclusive	= true;
				sampleManagerLabel.Visible		= false;
				VistaAutosampler.Visible		= false;
				outletLabel.Visible				= true;
				// The measured-flow labels appear only when the remote reports a nano pump.
				measuredFlowA.Visible			= iRemoteBSM.IsNanoPump;
				measuredFlowB.Visible			= iRemoteBSM.IsNanoPump;

				//add the pump menu item to my menu
				topMenu = pumpForm.AddMenu(this, iRemote);

				// set up our tool bar
				toolbar = new ConsoleToolBar(
					Size, 
					ConsoleToolBar.ToolButton.SetFlow,
					ConsoleToolBar.ToolButton.StopFlow,
					ConsoleToolBar.ToolButton.BSMTips,
					ConsoleToolBar.ToolButton.TakeExclusive,
					ConsoleToolBar.ToolButton.ReturnHome);
				// The toolbar is built from the form's size at this moment and is then stretched
				// to the form's height.
				toolbar.Size = new Size(toolbar.Width, Height);
				Controls.Add(toolbar);
    
				toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.SetFlow, new ConsoleToolBar.ToolButtonDelegate(BSMGlobals.SetFlow_Click));
				toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.StopFlow, new ConsoleToolBar.ToolButtonDelegate(BSMGlobals.StopFlow_Click));
				// TakeExclusive toggles interactive control through ActivateSchematic_Click.
				toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.TakeExclusive, new ConsoleToolBar.ToolButtonDelegate(ActivateSchematic_Click));
				toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ReturnHome, new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));

				bsmTopForm = pumpForm;

				// Handlers are attached right after construction; nothing is shown until the
				// thread raises its events and the form's Activated handler enables updates.
				realtimeThread	= new RealtimeThread(this);

				// set up our callbacks
				realtimeThread.DisplayStatusDataEvent	+= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
				realtimeThread.RealTimeThreadEvent		+= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);

				this.Size				= new Size(ConsoleStyles.Width_DefaultScreen, ConsoleStyles.Height_DefaultScreen);
				this.BackColor			= ConsoleStyles.GetColor(BackgroundStyleType.Primary);
				topMenu.BackColor		= ConsoleStyles.GetColor(BackgroundStyleType.Primary);

				ConsoleStyles.ChangeFont(topMenu, FontStyleType.MenuBold);
				ConsoleStyles.ChangeFont(label20, FontStyleType.SubLabel);				// "Sample Manager"
				ConsoleStyles.ChangeFont(sampleManagerLabel, FontStyleType.SubLabel);	// "Sample Manager"
				ConsoleStyles.ChangeFont(label24, FontStyleType.SubLabel);				// "Flow Cell/Linecap"
				ConsoleStyles.ChangeFont(label9, FontStyleType.SubLabel);				// "Degasser"
				ConsoleStyles.ChangeFont(label7, FontStyleType.SubLabel);				// "SolventA"
				ConsoleStyles.ChangeFont(label8, FontStyleType.SubLabel);				// "SolventB"

				// Colors controls by Name prefix. The match is case-sensitive and covers only
				// direct children of the form, not controls inside schematicPanel.
				foreach (Control c in Controls)
				{
					if (c.Name.StartsWith("VentValvePort") || c.Name.StartsWith("SolventSelect"))
						c.BackColor = Color.FromArgb(253, 253, 204);
					if (c.Name.StartsWith("solventA") || c.Name.StartsWith("solventB"))
						c.BackColor = Color.FromArgb(178, 242, 255);
				}
				// Each stream must exist in the assembly under these names; if one is missing, the
				// constructor's catch logs the exception and the remaining setup is skipped. The
				// unknown image is shown until the first VentState readback arrives.
				System.Reflection.Assembly myAssembly = GetType().Assembly;
				System.IO.Stream myStream = myAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.Pump_VentValve_System.gif");
				ventValveSystemBm = new Bitmap(myStream);
				myStream = myAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.Pump_VentValve_Vent.gif");
				ventValveVentBm = new Bitmap(myStream);
				myStream = myAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.Pump_VentValve_Blocked.gif");
				ventValveBlockedBm = new Bitmap(myStream);
				myStream = myAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.Pump_VentValve_Unknown.gif");
				ventValveUnknownBm = new Bitmap(myStream);
				ventValvePicture.Image = ventValveUnknownBm;
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		#endregion

		#region housekeeping

		/// <summary>
		/// Stops updates and detaches both handlers before freeing anything, so no display callback
		/// writes to controls that are being released. Any exception is logged instead of thrown.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				realtimeThread.EnableUpdates = false;

				// release our callbacks
				realtimeThread.DisplayStatusDataEvent	-= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
				realtimeThread.RealTimeThreadEvent		-= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);

				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
					// Each bitmap is set to null after disposal, so a second Dispose call skips
					// it.
					if (ventValveSystemBm != null)
					{
						ventValveSystemBm.Dispose();
						ventValveSystemBm = null;
					}
					if (ventValveVentBm != null)
					{
						ventValveVentBm.Dispose();
						ventValveVentBm = null;
					}
					if (ventValveBlockedBm != null)
					{
						ventValveBlockedBm.Dispose();
						ventValveBlockedBm = null;
					}
					if (ventValveUnknownBm != null)
					{
						ventValveUnknownBm.Dispose();
						ventValveUnknownBm = null;
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex, "Exception");
			}
		}
		#endregion

		#region Designer Generated
		/// <summary>
		/// Designer-built layout. Positions and texts come from the form's resources through
		/// ApplyResources, and the click handlers are wired here. The form's own Click is also
		/// routed to CompositionA_Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreBSMSchematicForm));
			this.label24 = new ConsoleLabel();
			this.sampleManagerLabel = new ConsoleLabel();
			this.label20 = new ConsoleLabel();
			this.label17 = new ConsoleLabel();
			this.label16 = new ConsoleLabel();
			this.label15 = new ConsoleLabel();
			this.label8 = new ConsoleLabel();
			this.label7 = new ConsoleLabel();
			this.solventBName = new ConsoleLabel();
			this.solventAName = new ConsoleLabel();
			this.solventA2 = new ConsoleLabel();
			this.solventB1 = new ConsoleLabel();
			this.solventB2 = new ConsoleLabel();
			this.solventA1 = new ConsoleLabel();
			this.label9 = new ConsoleLabel();
			this.pressureDegasser = new ConsoleLabel();
			this.pressureLeftA = new ConsoleLabel();
			this.pressureRightA = new ConsoleLabel();
			this.pressureLeftB = new ConsoleLabel();
			this.pressureRightB = new ConsoleLabel();
			this.flowRateA = new ConsoleLabel();
			this.flowRateB = new ConsoleLabel();
			this.pressureSystem = new ConsoleLabel();
			this.primaryA = new ConsoleLabel();
			this.primaryB = new ConsoleLabel();
			this.accumulatorB = new ConsoleLabel();
			this.accumulatorA = new ConsoleLabel();
			this.flowRateSystem = new ConsoleLabel();
			this.compositionA = new ConsoleLabel();
			this.compositionB = new ConsoleLabel();
			this.label1 = new ConsoleLabel();
			this.degasserState = new ConsoleLabel();
			this.sealWashState = new ConsoleLabel();
			this.sealWashRate = new ConsoleLabel();
			this.leakDetector = new System.Windows.Forms.PictureBox();
			this.leakDetectorState = new ConsoleLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label19 = new ConsoleLabel();
			this.label3 = new ConsoleLabel();
			this.label4 = new ConsoleLabel();
			this.label5 = new ConsoleLabel();
			this.label6 = new ConsoleLabel();
			this.label10 = new ConsoleLabel();
			this.label11 = new ConsoleLabel();
			this.label12 = new ConsoleLabel();
			this.label13 = new ConsoleLabel();
			this.solventSelectA = new ConsoleLabel();
			this.solventSelectB = new ConsoleLabel();
			this.label18 = new ConsoleLabel();
			this.ventValve = new ConsoleLabel();
			this.VistaAutosampler = new System.Windows.Forms.PictureBox();
			this.pumpState = new ConsoleLabel();
			this.power = new ConsoleLabel();
			this.schematicPanel = new System.Windows.Forms.Panel();
			this.measuredFlowA = new ConsoleLabel();
			this.measuredFlowB = new ConsoleLabel();
			this.outletLabel = new ConsoleLabel();
			this.ledPanelDetail = new System.Windows.Forms.PictureBox();
			this.powerSupplyState = new System.Windows.Forms.PictureBox();
			this.ventValveDetail = new System.Windows.Forms.PictureBox();
			this.leakDetectorStateDetail = new System.Windows.Forms.PictureBox();
			this.pressureRightBDetail = new System.Windows.Forms.PictureBox();
			this.pressureLeftBDetail = new System.Windows.Forms.PictureBox();
			this.pressureRightADetail = new System.Windows.Forms.PictureBox();
			this.pressureLeftADetail = new System.Windows.Forms.PictureBox();
			this.ventValvePicture = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.consoleStatusLED1 = new ConsoleStatusLED();
			this.consoleStatusLED2 = new ConsoleStatusLED();
			this.ledPanel = new ConsolePanel();
			this.consoleLabel1 = new ConsoleLabel();
			this.consoleLabel2 = new ConsoleLabel();
			this.statusLed = new ConsoleStatusLED();
			this.powerLed = new ConsoleStatusLED();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleManagerLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solventBName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solventAName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solventA2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solventB1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solventB2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solventA1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureDegasser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureLeftA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureRightA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureLeftB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureRightB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowRateA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowRateB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureSystem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primaryA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primaryB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accumulatorB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accumulatorA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowRateSystem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compositionA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compositionB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.degasserState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sealWashState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sealWashRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leakDetector)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leakDetectorState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solventSelectA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solventSelectB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ventValve)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VistaAutosampler)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
			this.schematicPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.measuredFlowA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.measuredFlowB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.outletLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanelDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerSupplyState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ventValveDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leakDetectorStateDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureRightBDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureLeftBDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureRightADetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureLeftADetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ventValvePicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleStatusLED1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleStatusLED2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
			this.ledPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label24.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.label24.ConsoleFontStyle = FontStyleType.SubLabelBold;
			this.label24.DecimalPlaces = -1;
			this.label24.Exclusive = false;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label24.ForeColor = System.Drawing.Color.Navy;
			this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			this.label24.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label24.Offline = false;
			this.label24.TabIndex = 182;
			this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label24.WordWrap = false;
			// 
			// sampleManagerLabel
			// 
			this.sampleManagerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.sampleManagerLabel.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.sampleManagerLabel.ConsoleFontStyle = FontStyleType.SubLabelBold;
			this.sampleManagerLabel.DecimalPlaces = -1;
			this.sampleManagerLabel.Exclusive = false;
			this.sampleManagerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.sampleManagerLabel.ForeColor = System.Drawing.Color.Navy;
			this.sampleManagerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleManagerLabel, "sampleManagerLabel");
			this.sampleManagerLabel.Name = "sampleManagerLabel";
			this.sampleManagerLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.sampleManagerLabel.Offline = false;
			this.sampleManagerLabel.TabIndex = 179;
			this.sampleManagerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.sampleManagerLabel.WordWrap = false;
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label20.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.label20.ConsoleFontStyle = FontStyleType.SubLabelBold;
			this.label20.DecimalPlaces = -1;
			this.label20.Exclusive = false;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label20.ForeColor = System.Drawing.Color.Navy;
			this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			this.label20.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label20.Offline = false;
			this.label20.TabIndex = 178;
			this.label20.WordWrap = false;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label17.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.label17.ConsoleFontStyle = FontStyleType.SubLabelBold;
			this.label17.DecimalPlaces = -1;
			this.label17.Exclusive = false;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label17.ForeColor = System.Drawing.Color.Navy;
			this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			this.label17.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label17.Offline = false;
			this.label17.TabIndex = 175;
			this.label17.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label17.WordWrap = false;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.label16.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.label16.ConsoleFontStyle = FontStyleType.SubLabelSmallBold;
			this.label16.DecimalPlaces = -1;
			this.label16.Exclusive = false;
			this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label16.ForeColor = System.Drawing.Color.SlateGray;
			this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			this.label16.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label16.Offline = false;
			this.label16.TabIndex = 174;
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label16.WordWrap = false;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.label15.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.label15.ConsoleFontStyle = FontStyleType.SubLabelSmallBold;
			this.label15.DecimalPlaces = -1;
			this.label15.Exclusive = false;
			this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label15.ForeColor = System.Drawing.Color.SlateGray;
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			this.label15.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label15.Offline = false;
			this.label15.TabIndex = 173;
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label15.WordWrap = false;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label8.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.label8.ConsoleFontStyle = FontStyleType.SubLabelBold;
			this.label8.DecimalPlaces = -1;
			this.label8.Exclusive = false;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label8.ForeColor = System.Drawing.Color.Navy;
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.label8.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label8.Offline = false;
			this.label8.TabIndex = 166;
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label8.WordWrap = false;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label7.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.label7.ConsoleFontStyle = FontStyleType.SubLabelBold;
			this.label7.DecimalPlaces = -1;
			this.label7.Exclusive = false;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label7.ForeColor = System.Drawing.Color.Navy;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.label7.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label7.Offline = false;
			this.label7.TabIndex = 165;
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label7.WordWrap = false;
			// 
			// solventBName
			// 
			this.solventBName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.solventBName.ConsoleBackStyle = BackgroundStyleType.Group;
			this.solventBName.ConsoleFontStyle = FontStyleType.SmallBold;
			this.solventBName.DecimalPlaces = -1;
			this.solventBName.Exclusive = false;
			this.solventBName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.solventBName.ForeColor = System.Drawing.Color.Navy;
			this.solventBName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solventBName, "solventBName");
			this.solventBName.Name = "solventBName";
			this.solventBName.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.solventBName.Offline = false;
			this.solventBName.TabIndex = 164;
			this.solventBName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.solventBName.WordWrap = false;
			// 
			// solventAName
			// 
			this.solventAName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.solventAName.ConsoleBackStyle = BackgroundStyleType.Group;
			this.solventAName.ConsoleFontStyle = FontStyleType.SmallBold;
			this.solventAName.DecimalPlaces = -1;
			this.solventAName.Exclusive = false;
			this.solventAName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.solventAName.ForeColor = System.Drawing.Color.Navy;
			this.solventAName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solventAName, "solventAName");
			this.solventAName.Name = "solventAName";
			this.solventAName.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.solventAName.Offline = false;
			this.solventAName.TabIndex = 163;
			this.solventAName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.solventAName.WordWrap = false;
			// 
			// solventA2
			// 
			this.solventA2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
			this.solventA2.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.solventA2.ConsoleFontStyle = FontStyleType.SubLabelSmallItalicBold;
			this.solventA2.DecimalPlaces = -1;
			this.solventA2.Exclusive = false;
			this.solventA2.Font = new System.Drawing.Font("Arial", 8.25F);
			this.solventA2.ForeColor = System.Drawing.Color.Navy;
			this.solventA2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solventA2, "solventA2");
			this.solventA2.Name = "solventA2";
			this.solventA2.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.solventA2.Offline = false;
			this.solventA2.TabIndex = 162;
			this.solventA2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.solventA2.WordWrap = false;
			// 
			// solventB1
			// 
			this.solventB1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
			this.solventB1.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.solventB1.ConsoleFontStyle = FontStyleType.SubLabelSmallItalicBold;
			this.solventB1.DecimalPlaces = -1;
			this.solventB1.Exclusive = false;
			this.solventB1.Font = new System.Drawing.Font("Arial", 8.25F);
			this.solventB1.ForeColor = System.Drawing.Color.Navy;
			this.solventB1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solventB1, "solventB1");
			this.solventB1.Name = "solventB1";
			this.solventB1.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.solventB1.Offline = false;
			this.solventB1.TabIndex = 161;
			this.solventB1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.solventB1.WordWrap = false;
			// 
			// solventB2
			// 
			this.solventB2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
			this.solventB2.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.solventB2.ConsoleFontStyle = FontStyleType.SubLabelSmallItalicBold;
			this.solventB2.DecimalPlaces = -1;
			this.solventB2.Exclusive = false;
			this.solventB2.Font = new System.Drawing.Font("Arial", 8.25F);
			this.solventB2.ForeColor = System.Drawing.Color.Navy;
			this.solventB2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solventB2, "solventB2");
			this.solventB2.Name = "solventB2";
			this.solventB2.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.solventB2.Offline = false;
			this.solventB2.TabIndex = 160;
			this.solventB2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.solventB2.WordWrap = false;
			// 
			// solventA1
			// 
			this.solventA1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
			this.solventA1.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.solventA1.ConsoleFontStyle = FontStyleType.SubLabelSmallItalicBold;
			this.solventA1.DecimalPlaces = -1;
			this.solventA1.Exclusive = false;
			this.solventA1.Font = new System.Drawing.Font("Arial", 8.25F);
			this.solventA1.ForeColor = System.Drawing.Color.Navy;
			this.solventA1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solventA1, "solventA1");
			this.solventA1.Name = "solventA1";
			this.solventA1.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.solventA1.Offline = false;
			this.solventA1.TabIndex = 159;
			this.solventA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.solventA1.WordWrap = false;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label9.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.label9.ConsoleFontStyle = FontStyleType.SubLabelBold;
			this.label9.DecimalPlaces = -1;
			this.label9.Exclusive = false;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label9.ForeColor = System.Drawing.Color.Navy;
			this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.label9.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label9.Offline = false;
			this.label9.TabIndex = 187;
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label9.Visible = false;
			this.label9.WordWrap = false;
			// 
			// pressureDegasser
			// 
			this.pressureDegasser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.pressureDegasser.ConsoleBackStyle = BackgroundStyleType.Group;
			this.pressureDegasser.ConsoleFontStyle = FontStyleType.SmallBold;
			this.pressureDegasser.DecimalPlaces = -1;
			this.pressureDegasser.Exclusive = false;
			this.pressureDegasser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pressureDegasser.ForeColor = System.Drawing.Color.Navy;
			this.pressureDegasser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureDegasser, "pressureDegasser");
			this.pressureDegasser.Name = "pressureDegasser";
			this.pressureDegasser.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.pressureDegasser.Offline = false;
			this.pressureDegasser.TabIndex = 188;
			this.pressureDegasser.WordWrap = false;
			// 
			// pressureLeftA
			// 
			this.pressureLeftA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.pressureLeftA.ConsoleBackStyle = BackgroundStyleType.Group;
			this.pressureLeftA.ConsoleFontStyle = FontStyleType.SmallBold;
			this.pressureLeftA.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.pressureLeftA.DecimalPlaces = -1;
			this.pressureLeftA.Exclusive = false;
			this.pressureLeftA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pressureLeftA.ForeColor = System.Drawing.Color.Navy;
			this.pressureLeftA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureLeftA, "pressureLeftA");
			this.pressureLeftA.Name = "pressureLeftA";
			this.pressureLeftA.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.pressureLeftA.Offline = false;
			this.pressureLeftA.TabIndex = 189;
			this.pressureLeftA.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pressureLeftA.WordWrap = true;
			// 
			// pressureRightA
			// 
			this.pressureRightA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.pressureRightA.ConsoleBackStyle = BackgroundStyleType.Group;
			this.pressureRightA.ConsoleFontStyle = FontStyleType.SmallBold;
			this.pressureRightA.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.pressureRightA.DecimalPlaces = -1;
			this.pressureRightA.Exclusive = false;
			this.pressureRightA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pressureRightA.ForeColor = System.Drawing.Color.Navy;
			this.pressureRightA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureRightA, "pressureRightA");
			this.pressureRightA.Name = "pressureRightA";
			this.pressureRightA.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.pressureRightA.Offline = false;
			this.pressureRightA.TabIndex = 190;
			this.pressureRightA.WordWrap = true;
			// 
			// pressureLeftB
			// 
			this.pressureLeftB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.pressureLeftB.ConsoleBackStyle = BackgroundStyleType.Group;
			this.pressureLeftB.ConsoleFontStyle = FontStyleType.SmallBold;
			this.pressureLeftB.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.pressureLeftB.DecimalPlaces = -1;
			this.pressureLeftB.Exclusive = false;
			this.pressureLeftB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pressureLeftB.ForeColor = System.Drawing.Color.Navy;
			this.pressureLeftB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureLeftB, "pressureLeftB");
			this.pressureLeftB.Name = "pressureLeftB";
			this.pressureLeftB.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.pressureLeftB.Offline = false;
			this.pressureLeftB.TabIndex = 191;
			this.pressureLeftB.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pressureLeftB.WordWrap = true;
			// 
			// pressureRightB
			// 
			this.pressureRightB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.pressureRightB.ConsoleBackStyle = BackgroundStyleType.Group;
			this.pressureRightB.ConsoleFontStyle = FontStyleType.SmallBold;
			this.pressureRightB.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.pressureRightB.DecimalPlaces = -1;
			this.pressureRightB.Exclusive = false;
			this.pressureRightB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pressureRightB.ForeColor = System.Drawing.Color.Navy;
			this.pressureRightB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureRightB, "pressureRightB");
			this.pressureRightB.Name = "pressureRightB";
			this.pressureRightB.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.pressureRightB.Offline = false;
			this.pressureRightB.TabIndex = 192;
			this.pressureRightB.WordWrap = true;
			// 
			// flowRateA
			// 
			this.flowRateA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.flowRateA.ConsoleBackStyle = BackgroundStyleType.Group;
			this.flowRateA.ConsoleFontStyle = FontStyleType.SmallUnderlineBold;
			this.flowRateA.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowRateA.DecimalPlaces = -1;
			this.flowRateA.Exclusive = false;
			this.flowRateA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.flowRateA.ForeColor = System.Drawing.Color.Blue;
			this.flowRateA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.flowRateA, "flowRateA");
			this.flowRateA.Name = "flowRateA";
			this.flowRateA.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.flowRateA.Offline = false;
			this.flowRateA.TabIndex = 193;
			this.flowRateA.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.flowRateA.WordWrap = false;
			this.flowRateA.Click += new System.EventHandler(this.FlowRateA_Click);
			// 
			// flowRateB
			// 
			this.flowRateB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.flowRateB.ConsoleBackStyle = BackgroundStyleType.Group;
			this.flowRateB.ConsoleFontStyle = FontStyleType.SmallUnderlineBold;
			this.flowRateB.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowRateB.DecimalPlaces = -1;
			this.flowRateB.Exclusive = false;
			this.flowRateB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.flowRateB.ForeColor = System.Drawing.Color.Blue;
			this.flowRateB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.flowRateB, "flowRateB");
			this.flowRateB.Name = "flowRateB";
			this.flowRateB.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.flowRateB.Offline = false;
			this.flowRateB.TabIndex = 195;
			this.flowRateB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.flowRateB.WordWrap = false;
			this.flowRateB.Click += new System.EventHandler(this.FlowRateB_Click);
			// 
			// pressureSystem
			// 
			this.pressureSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.pressureSystem.ConsoleBackStyle = BackgroundStyleType.Group;
			this.pressureSystem.ConsoleFontStyle = FontStyleType.SmallBold;
			this.pressureSystem.DecimalPlaces = -1;
			this.pressureSystem.Exclusive = false;
			this.pressureSystem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pressureSystem.ForeColor = System.Drawing.Color.Navy;
			this.pressureSystem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureSystem, "pressureSystem");
			this.pressureSystem.Name = "pressureSystem";
			this.pressureSystem.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.pressureSystem.Offline = false;
			this.pressureSystem.TabIndex = 197;
			this.pressureSystem.WordWrap = false;
			// 
			// primaryA
			// 
			this.primaryA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.primaryA.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.primaryA.ConsoleFontStyle = FontStyleType.SubLabelSmallBoldItalics;
			this.primaryA.DecimalPlaces = -1;
			this.primaryA.Exclusive = false;
			this.primaryA.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.primaryA.ForeColor = System.Drawing.Color.Black;
			this.primaryA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primaryA, "primaryA");
			this.primaryA.Name = "primaryA";
			this.primaryA.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.primaryA.Offline = false;
			this.primaryA.TabIndex = 200;
			this.primaryA.WordWrap = false;
			// 
			// primaryB
			// 
			this.primaryB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.primaryB.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.primaryB.ConsoleFontStyle = FontStyleType.SubLabelSmallBoldItalics;
			this.primaryB.DecimalPlaces = -1;
			this.primaryB.Exclusive = false;
			this.primaryB.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.primaryB.ForeColor = System.Drawing.Color.Black;
			this.primaryB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primaryB, "primaryB");
			this.primaryB.Name = "primaryB";
			this.primaryB.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.primaryB.Offline = false;
			this.primaryB.TabIndex = 201;
			this.primaryB.WordWrap = false;
			// 
			// accumulatorB
			// 
			this.accumulatorB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.accumulatorB.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.accumulatorB.ConsoleFontStyle = FontStyleType.SubLabelSmallBoldItalics;
			this.accumulatorB.DecimalPlaces = -1;
			this.accumulatorB.Exclusive = false;
			this.accumulatorB.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.accumulatorB.ForeColor = System.Drawing.Color.Black;
			this.accumulatorB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.accumulatorB, "accumulatorB");
			this.accumulatorB.Name = "accumulatorB";
			this.accumulatorB.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.accumulatorB.Offline = false;
			this.accumulatorB.TabIndex = 202;
			this.accumulatorB.WordWrap = false;
			// 
			// accumulatorA
			// 
			this.accumulatorA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.accumulatorA.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.accumulatorA.ConsoleFontStyle = FontStyleType.SubLabelSmallBoldItalics;
			this.accumulatorA.DecimalPlaces = -1;
			this.accumulatorA.Exclusive = false;
			this.accumulatorA.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.accumulatorA.ForeColor = System.Drawing.Color.Black;
			this.accumulatorA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.accumulatorA, "accumulatorA");
			this.accumulatorA.Name = "accumulatorA";
			this.accumulatorA.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.accumulatorA.Offline = false;
			this.accumulatorA.TabIndex = 203;
			this.accumulatorA.WordWrap = false;
			// 
			// flowRateSystem
			// 
			this.flowRateSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.flowRateSystem.ConsoleBackStyle = BackgroundStyleType.Group;
			this.flowRateSystem.ConsoleFontStyle = FontStyleType.SmallUnderlineBold;
			this.flowRateSystem.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowRateSystem.DecimalPlaces = -1;
			this.flowRateSystem.Exclusive = false;
			this.flowRateSystem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.flowRateSystem.ForeColor = System.Drawing.Color.Blue;
			this.flowRateSystem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.flowRateSystem, "flowRateSystem");
			this.flowRateSystem.Name = "flowRateSystem";
			this.flowRateSystem.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.flowRateSystem.Offline = false;
			this.flowRateSystem.TabIndex = 205;
			this.flowRateSystem.WordWrap = false;
			this.flowRateSystem.Click += new System.EventHandler(this.FlowRateSystem_Click);
			// 
			// compositionA
			// 
			this.compositionA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.compositionA.ConsoleBackStyle = BackgroundStyleType.Group;
			this.compositionA.ConsoleFontStyle = FontStyleType.SmallUnderlineBold;
			this.compositionA.Cursor = System.Windows.Forms.Cursors.Hand;
			this.compositionA.DecimalPlaces = -1;
			this.compositionA.Exclusive = false;
			this.compositionA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.compositionA.ForeColor = System.Drawing.Color.Blue;
			this.compositionA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.compositionA, "compositionA");
			this.compositionA.Name = "compositionA";
			this.compositionA.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.compositionA.Offline = false;
			this.compositionA.TabIndex = 206;
			this.compositionA.WordWrap = false;
			this.compositionA.Click += new System.EventHandler(this.CompositionA_Click);
			// 
			// compositionB
			// 
			this.compositionB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.compositionB.ConsoleBackStyle = BackgroundStyleType.Group;
			this.compositionB.ConsoleFontStyle = FontStyleType.SmallUnderlineBold;
			this.compositionB.Cursor = System.Windows.Forms.Cursors.Hand;
			this.compositionB.DecimalPlaces = -1;
			this.compositionB.Exclusive = false;
			this.compositionB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.compositionB.ForeColor = System.Drawing.Color.Blue;
			this.compositionB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.compositionB, "compositionB");
			this.compositionB.Name = "compositionB";
			this.compositionB.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.compositionB.Offline = false;
			this.compositionB.TabIndex = 207;
			this.compositionB.WordWrap = false;
			this.compositionB.Click += new System.EventHandler(this.compositionB_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.GreenYellow;
			this.label1.ConsoleBackStyle = BackgroundStyleType.None;
			this.label1.ConsoleFontStyle = FontStyleType.Number;
			this.label1.DecimalPlaces = -1;
			this.label1.Exclusive = false;
			this.label1.Font = new System.Drawing.Font("Courier New", 12F);
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.label1.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label1.Offline = false;
			this.label1.TabIndex = 0;
			this.label1.WordWrap = false;
			// 
			// degasserState
			// 
			this.degasserState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.degasserState.ConsoleBackStyle = BackgroundStyleType.Group;
			this.degasserState.ConsoleFontStyle = FontStyleType.SmallBold;
			this.degasserState.DecimalPlaces = -1;
			this.degasserState.Exclusive = false;
			this.degasserState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.degasserState.ForeColor = System.Drawing.Color.Navy;
			this.degasserState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.degasserState, "degasserState");
			this.degasserState.Name = "degasserState";
			this.degasserState.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.degasserState.Offline = false;
			this.degasserState.TabIndex = 208;
			this.degasserState.WordWrap = false;
			// 
			// sealWashState
			// 
			this.sealWashState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.sealWashState.ConsoleBackStyle = BackgroundStyleType.Group;
			this.sealWashState.ConsoleFontStyle = FontStyleType.SmallBold;
			this.sealWashState.DecimalPlaces = -1;
			this.sealWashState.Exclusive = false;
			this.sealWashState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.sealWashState.ForeColor = System.Drawing.Color.Navy;
			this.sealWashState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sealWashState, "sealWashState");
			this.sealWashState.Name = "sealWashState";
			this.sealWashState.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.sealWashState.Offline = false;
			this.sealWashState.TabIndex = 211;
			this.sealWashState.WordWrap = false;
			// 
			// sealWashRate
			// 
			this.sealWashRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.sealWashRate.ConsoleBackStyle = BackgroundStyleType.Group;
			this.sealWashRate.ConsoleFontStyle = FontStyleType.SmallBold;
			this.sealWashRate.DecimalPlaces = -1;
			this.sealWashRate.Exclusive = false;
			this.sealWashRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.sealWashRate.ForeColor = System.Drawing.Color.Navy;
			this.sealWashRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sealWashRate, "sealWashRate");
			this.sealWashRate.Name = "sealWashRate";
			this.sealWashRate.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.sealWashRate.Offline = false;
			this.sealWashRate.TabIndex = 210;
			this.sealWashRate.WordWrap = false;
			// 
			// leakDetector
			// 
			this.leakDetector.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.leakDetector.Image = ((System.Drawing.Image)(resources.GetObject("leakDetector.Image")));
			this.leakDetector.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.leakDetector, "leakDetector");
			this.leakDetector.Name = "leakDetector";
			this.leakDetector.TabIndex = 212;
			this.leakDetector.TabStop = false;
			this.leakDetector.Visible = false;
			// 
			// leakDetectorState
			// 
			this.leakDetectorState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.leakDetectorState.ConsoleBackStyle = BackgroundStyleType.Group;
			this.leakDetectorState.ConsoleFontStyle = FontStyleType.SmallBold;
			this.leakDetectorState.DecimalPlaces = -1;
			this.leakDetectorState.Exclusive = false;
			this.leakDetectorState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.leakDetectorState.ForeColor = System.Drawing.Color.Navy;
			this.leakDetectorState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.leakDetectorState, "leakDetectorState");
			this.leakDetectorState.Name = "leakDetectorState";
			this.leakDetectorState.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.leakDetectorState.Offline = false;
			this.leakDetectorState.TabIndex = 213;
			this.leakDetectorState.Visible = false;
			this.leakDetectorState.WordWrap = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabIndex = 214;
			this.pictureBox1.TabStop = false;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.GreenYellow;
			this.label19.ConsoleBackStyle = BackgroundStyleType.None;
			this.label19.ConsoleFontStyle = FontStyleType.Number;
			this.label19.DecimalPlaces = -1;
			this.label19.Exclusive = false;
			this.label19.Font = new System.Drawing.Font("Courier New", 12F);
			this.label19.ForeColor = System.Drawing.Color.Red;
			this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			this.label19.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label19.Offline = false;
			this.label19.TabIndex = 224;
			this.label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label19.WordWrap = false;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.GreenYellow;
			this.label3.ConsoleBackStyle = BackgroundStyleType.None;
			this.label3.ConsoleFontStyle = FontStyleType.Number;
			this.label3.DecimalPlaces = -1;
			this.label3.Exclusive = false;
			this.label3.Font = new System.Drawing.Font("Courier New", 12F);
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.label3.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label3.Offline = false;
			this.label3.TabIndex = 216;
			this.label3.WordWrap = false;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.GreenYellow;
			this.label4.ConsoleBackStyle = BackgroundStyleType.None;
			this.label4.ConsoleFontStyle = FontStyleType.Number;
			this.label4.DecimalPlaces = -1;
			this.label4.Exclusive = false;
			this.label4.Font = new System.Drawing.Font("Courier New", 12F);
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.label4.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label4.Offline = false;
			this.label4.TabIndex = 216;
			this.label4.WordWrap = false;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(206)))));
			this.label5.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.label5.ConsoleFontStyle = FontStyleType.Inactive;
			this.label5.DecimalPlaces = 0;
			this.label5.Exclusive = false;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.label5.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label5.Offline = false;
			this.label5.TabIndex = 216;
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label5.WordWrap = false;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(206)))));
			this.label6.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.label6.ConsoleFontStyle = FontStyleType.Inactive;
			this.label6.DecimalPlaces = 0;
			this.label6.Exclusive = false;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.label6.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label6.Offline = false;
			this.label6.TabIndex = 216;
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label6.WordWrap = false;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(206)))));
			this.label10.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.label10.ConsoleFontStyle = FontStyleType.Inactive;
			this.label10.DecimalPlaces = 0;
			this.label10.Exclusive = false;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.label10.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label10.Offline = false;
			this.label10.TabIndex = 217;
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label10.WordWrap = false;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(206)))));
			this.label11.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.label11.ConsoleFontStyle = FontStyleType.Inactive;
			this.label11.DecimalPlaces = 0;
			this.label11.Exclusive = false;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.label11.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label11.Offline = false;
			this.label11.TabIndex = 218;
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label11.WordWrap = false;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(206)))));
			this.label12.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.label12.ConsoleFontStyle = FontStyleType.Inactive;
			this.label12.DecimalPlaces = 0;
			this.label12.Exclusive = false;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			this.label12.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label12.Offline = false;
			this.label12.TabIndex = 219;
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label12.WordWrap = false;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(206)))));
			this.label13.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.label13.ConsoleFontStyle = FontStyleType.Inactive;
			this.label13.DecimalPlaces = 0;
			this.label13.Exclusive = false;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			this.label13.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label13.Offline = false;
			this.label13.TabIndex = 220;
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label13.WordWrap = false;
			// 
			// solventSelectA
			// 
			this.solventSelectA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(206)))));
			this.solventSelectA.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.solventSelectA.ConsoleFontStyle = FontStyleType.SmallUnderlineBold;
			this.solventSelectA.Cursor = System.Windows.Forms.Cursors.Hand;
			this.solventSelectA.DecimalPlaces = -1;
			this.solventSelectA.Exclusive = false;
			this.solventSelectA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.solventSelectA.ForeColor = System.Drawing.Color.Blue;
			this.solventSelectA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solventSelectA, "solventSelectA");
			this.solventSelectA.Name = "solventSelectA";
			this.solventSelectA.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.solventSelectA.Offline = false;
			this.solventSelectA.TabIndex = 221;
			this.solventSelectA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.solventSelectA.WordWrap = false;
			this.solventSelectA.Click += new System.EventHandler(this.solventSelectA_Click);
			// 
			// solventSelectB
			// 
			this.solventSelectB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(206)))));
			this.solventSelectB.ConsoleBackStyle = BackgroundStyleType.Highlight;
			this.solventSelectB.ConsoleFontStyle = FontStyleType.SmallUnderlineBold;
			this.solventSelectB.Cursor = System.Windows.Forms.Cursors.Hand;
			this.solventSelectB.DecimalPlaces = -1;
			this.solventSelectB.Exclusive = false;
			this.solventSelectB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.solventSelectB.ForeColor = System.Drawing.Color.Blue;
			this.solventSelectB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solventSelectB, "solventSelectB");
			this.solventSelectB.Name = "solventSelectB";
			this.solventSelectB.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.solventSelectB.Offline = false;
			this.solventSelectB.TabIndex = 222;
			this.solventSelectB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.solventSelectB.WordWrap = false;
			this.solventSelectB.Click += new System.EventHandler(this.solventSelectB_Click);
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label18.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.label18.ConsoleFontStyle = FontStyleType.SubLabelBold;
			this.label18.DecimalPlaces = -1;
			this.label18.Exclusive = false;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label18.ForeColor = System.Drawing.Color.Navy;
			this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			this.label18.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.label18.Offline = false;
			this.label18.TabIndex = 223;
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label18.WordWrap = true;
			// 
			// ventValve
			// 
			this.ventValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.ventValve.ConsoleBackStyle = BackgroundStyleType.Group;
			this.ventValve.ConsoleFontStyle = FontStyleType.SmallUnderlineBold;
			this.ventValve.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ventValve.DecimalPlaces = -1;
			this.ventValve.Exclusive = false;
			this.ventValve.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.ventValve.ForeColor = System.Drawing.Color.Blue;
			this.ventValve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ventValve, "ventValve");
			this.ventValve.Name = "ventValve";
			this.ventValve.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.ventValve.Offline = false;
			this.ventValve.TabIndex = 224;
			this.ventValve.WordWrap = false;
			this.ventValve.Click += new System.EventHandler(this.ventValve_Click);
			// 
			// VistaAutosampler
			// 
			this.VistaAutosampler.Cursor = System.Windows.Forms.Cursors.Hand;
			this.VistaAutosampler.Image = ((System.Drawing.Image)(resources.GetObject("VistaAutosampler.Image")));
			this.VistaAutosampler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.VistaAutosampler, "VistaAutosampler");
			this.VistaAutosampler.Name = "VistaAutosampler";
			this.VistaAutosampler.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.VistaAutosampler.TabIndex = 225;
			this.VistaAutosampler.TabStop = false;
			this.VistaAutosampler.Click += new System.EventHandler(this.VistaAutosampler_Click);
			// 
			// pumpState
			// 
			this.pumpState.BackColor = System.Drawing.Color.GreenYellow;
			this.pumpState.ConsoleBackStyle = BackgroundStyleType.None;
			this.pumpState.ConsoleFontStyle = FontStyleType.Number;
			this.pumpState.DecimalPlaces = -1;
			this.pumpState.Exclusive = false;
			this.pumpState.Font = new System.Drawing.Font("Courier New", 12F);
			this.pumpState.ForeColor = System.Drawing.Color.Red;
			this.pumpState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pumpState, "pumpState");
			this.pumpState.Name = "pumpState";
			this.pumpState.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.pumpState.Offline = false;
			this.pumpState.TabIndex = 0;
			this.pumpState.WordWrap = false;
			// 
			// power
			// 
			this.power.BackColor = System.Drawing.Color.GreenYellow;
			this.power.ConsoleBackStyle = BackgroundStyleType.None;
			this.power.ConsoleFontStyle = FontStyleType.Number;
			this.power.DecimalPlaces = -1;
			this.power.Exclusive = false;
			this.power.Font = new System.Drawing.Font("Courier New", 12F);
			this.power.ForeColor = System.Drawing.Color.Red;
			this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.power, "power");
			this.power.Name = "power";
			this.power.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.power.Offline = false;
			this.power.TabIndex = 0;
			this.power.WordWrap = false;
			// 
			// schematicPanel
			// 
			resources.ApplyResources(this.schematicPanel, "schematicPanel");
			this.schematicPanel.Controls.Add(this.measuredFlowA);
			this.schematicPanel.Controls.Add(this.measuredFlowB);
			this.schematicPanel.Controls.Add(this.outletLabel);
			this.schematicPanel.Controls.Add(this.ledPanelDetail);
			this.schematicPanel.Controls.Add(this.powerSupplyState);
			this.schematicPanel.Controls.Add(this.ventValveDetail);
			this.schematicPanel.Controls.Add(this.leakDetectorStateDetail);
			this.schematicPanel.Controls.Add(this.pressureRightBDetail);
			this.schematicPanel.Controls.Add(this.pressureLeftBDetail);
			this.schematicPanel.Controls.Add(this.pressureRightADetail);
			this.schematicPanel.Controls.Add(this.pressureLeftADetail);
			this.schematicPanel.Controls.Add(this.label24);
			this.schematicPanel.Controls.Add(this.sampleManagerLabel);
			this.schematicPanel.Controls.Add(this.label20);
			this.schematicPanel.Controls.Add(this.label17);
			this.schematicPanel.Controls.Add(this.label16);
			this.schematicPanel.Controls.Add(this.label15);
			this.schematicPanel.Controls.Add(this.label8);
			this.schematicPanel.Controls.Add(this.label7);
			this.schematicPanel.Controls.Add(this.solventBName);
			this.schematicPanel.Controls.Add(this.solventAName);
			this.schematicPanel.Controls.Add(this.solventA2);
			this.schematicPanel.Controls.Add(this.solventB1);
			this.schematicPanel.Controls.Add(this.solventA1);
			this.schematicPanel.Controls.Add(this.pressureRightB);
			this.schematicPanel.Controls.Add(this.flowRateA);
			this.schematicPanel.Controls.Add(this.flowRateB);
			this.schematicPanel.Controls.Add(this.label9);
			this.schematicPanel.Controls.Add(this.pressureDegasser);
			this.schematicPanel.Controls.Add(this.pressureLeftA);
			this.schematicPanel.Controls.Add(this.pressureRightA);
			this.schematicPanel.Controls.Add(this.pressureLeftB);
			this.schematicPanel.Controls.Add(this.pressureSystem);
			this.schematicPanel.Controls.Add(this.primaryA);
			this.schematicPanel.Controls.Add(this.primaryB);
			this.schematicPanel.Controls.Add(this.accumulatorB);
			this.schematicPanel.Controls.Add(this.solventB2);
			this.schematicPanel.Controls.Add(this.accumulatorA);
			this.schematicPanel.Controls.Add(this.flowRateSystem);
			this.schematicPanel.Controls.Add(this.compositionA);
			this.schematicPanel.Controls.Add(this.compositionB);
			this.schematicPanel.Controls.Add(this.degasserState);
			this.schematicPanel.Controls.Add(this.sealWashState);
			this.schematicPanel.Controls.Add(this.sealWashRate);
			this.schematicPanel.Controls.Add(this.leakDetector);
			this.schematicPanel.Controls.Add(this.leakDetectorState);
			this.schematicPanel.Controls.Add(this.label5);
			this.schematicPanel.Controls.Add(this.label6);
			this.schematicPanel.Controls.Add(this.label10);
			this.schematicPanel.Controls.Add(this.label11);
			this.schematicPanel.Controls.Add(this.label12);
			this.schematicPanel.Controls.Add(this.label13);
			this.schematicPanel.Controls.Add(this.solventSelectA);
			this.schematicPanel.Controls.Add(this.solventSelectB);
			this.schematicPanel.Controls.Add(this.label18);
			this.schematicPanel.Controls.Add(this.ventValve);
			this.schematicPanel.Controls.Add(this.VistaAutosampler);
			this.schematicPanel.Controls.Add(this.ventValvePicture);
			this.schematicPanel.Controls.Add(this.pictureBox1);
			this.schematicPanel.Controls.Add(this.pictureBox2);
			this.schematicPanel.Name = "schematicPanel";
			// 
			// measuredFlowA
			// 
			this.measuredFlowA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.measuredFlowA.ConsoleBackStyle = BackgroundStyleType.Group;
			this.measuredFlowA.ConsoleFontStyle = FontStyleType.SmallBold;
			this.measuredFlowA.Cursor = System.Windows.Forms.Cursors.Hand;
			this.measuredFlowA.DecimalPlaces = -1;
			this.measuredFlowA.Exclusive = false;
			this.measuredFlowA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.measuredFlowA.ForeColor = System.Drawing.Color.Navy;
			this.measuredFlowA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.measuredFlowA, "measuredFlowA");
			this.measuredFlowA.Name = "measuredFlowA";
			this.measuredFlowA.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.measuredFlowA.Offline = false;
			this.measuredFlowA.TabIndex = 375;
			this.measuredFlowA.WordWrap = true;
			// 
			// measuredFlowB
			// 
			this.measuredFlowB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.measuredFlowB.ConsoleBackStyle = BackgroundStyleType.Group;
			this.measuredFlowB.ConsoleFontStyle = FontStyleType.SmallBold;
			this.measuredFlowB.Cursor = System.Windows.Forms.Cursors.Hand;
			this.measuredFlowB.DecimalPlaces = -1;
			this.measuredFlowB.Exclusive = false;
			this.measuredFlowB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.measuredFlowB.ForeColor = System.Drawing.Color.Navy;
			this.measuredFlowB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.measuredFlowB, "measuredFlowB");
			this.measuredFlowB.Name = "measuredFlowB";
			this.measuredFlowB.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.measuredFlowB.Offline = false;
			this.measuredFlowB.TabIndex = 374;
			this.measuredFlowB.WordWrap = true;
			// 
			// outletLabel
			// 
			this.outletLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.outletLabel.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.outletLabel.ConsoleFontStyle = FontStyleType.SubLabelBold;
			this.outletLabel.DecimalPlaces = -1;
			this.outletLabel.Exclusive = false;
			this.outletLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.outletLabel.ForeColor = System.Drawing.Color.Navy;
			this.outletLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.outletLabel, "outletLabel");
			this.outletLabel.Name = "outletLabel";
			this.outletLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.outletLabel.Offline = false;
			this.outletLabel.TabIndex = 373;
			this.outletLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.outletLabel.WordWrap = false;
			// 
			// ledPanelDetail
			// 
			this.ledPanelDetail.BackColor = System.Drawing.Color.Transparent;
			this.ledPanelDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ledPanelDetail.Image = ((System.Drawing.Image)(resources.GetObject("ledPanelDetail.Image")));
			this.ledPanelDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ledPanelDetail, "ledPanelDetail");
			this.ledPanelDetail.Name = "ledPanelDetail";
			this.ledPanelDetail.TabIndex = 231;
			this.ledPanelDetail.TabStop = false;
			this.ledPanelDetail.Click += new System.EventHandler(this.ledPanelDetail_Click);
			// 
			// powerSupplyState
			// 
			this.powerSupplyState.Image = ((System.Drawing.Image)(resources.GetObject("powerSupplyState.Image")));
			this.powerSupplyState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.powerSupplyState, "powerSupplyState");
			this.powerSupplyState.Name = "powerSupplyState";
			this.powerSupplyState.TabIndex = 372;
			this.powerSupplyState.TabStop = false;
			// 
			// ventValveDetail
			// 
			this.ventValveDetail.BackColor = System.Drawing.Color.Transparent;
			this.ventValveDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ventValveDetail.Image = ((System.Drawing.Image)(resources.GetObject("ventValveDetail.Image")));
			this.ventValveDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ventValveDetail, "ventValveDetail");
			this.ventValveDetail.Name = "ventValveDetail";
			this.ventValveDetail.TabIndex = 231;
			this.ventValveDetail.TabStop = false;
			this.ventValveDetail.Click += new System.EventHandler(this.ventValveDetail_Click);
			// 
			// leakDetectorStateDetail
			// 
			this.leakDetectorStateDetail.BackColor = System.Drawing.Color.Transparent;
			this.leakDetectorStateDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.leakDetectorStateDetail.Image = ((System.Drawing.Image)(resources.GetObject("leakDetectorStateDetail.Image")));
			this.leakDetectorStateDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.leakDetectorStateDetail, "leakDetectorStateDetail");
			this.leakDetectorStateDetail.Name = "leakDetectorStateDetail";
			this.leakDetectorStateDetail.TabIndex = 230;
			this.leakDetectorStateDetail.TabStop = false;
			this.leakDetectorStateDetail.Visible = false;
			this.leakDetectorStateDetail.Click += new System.EventHandler(this.leakDetectorStateDetail_Click);
			// 
			// pressureRightBDetail
			// 
			this.pressureRightBDetail.BackColor = System.Drawing.Color.Transparent;
			this.pressureRightBDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pressureRightBDetail.Image = ((System.Drawing.Image)(resources.GetObject("pressureRightBDetail.Image")));
			this.pressureRightBDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureRightBDetail, "pressureRightBDetail");
			this.pressureRightBDetail.Name = "pressureRightBDetail";
			this.pressureRightBDetail.TabIndex = 229;
			this.pressureRightBDetail.TabStop = false;
			this.pressureRightBDetail.Click += new System.EventHandler(this.pressureRightBDetail_Click);
			// 
			// pressureLeftBDetail
			// 
			this.pressureLeftBDetail.BackColor = System.Drawing.Color.Transparent;
			this.pressureLeftBDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pressureLeftBDetail.Image = ((System.Drawing.Image)(resources.GetObject("pressureLeftBDetail.Image")));
			this.pressureLeftBDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureLeftBDetail, "pressureLeftBDetail");
			this.pressureLeftBDetail.Name = "pressureLeftBDetail";
			this.pressureLeftBDetail.TabIndex = 228;
			this.pressureLeftBDetail.TabStop = false;
			this.pressureLeftBDetail.Click += new System.EventHandler(this.pressureLeftBDetail_Click);
			// 
			// pressureRightADetail
			// 
			this.pressureRightADetail.BackColor = System.Drawing.Color.Transparent;
			this.pressureRightADetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pressureRightADetail.Image = ((System.Drawing.Image)(resources.GetObject("pressureRightADetail.Image")));
			this.pressureRightADetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureRightADetail, "pressureRightADetail");
			this.pressureRightADetail.Name = "pressureRightADetail";
			this.pressureRightADetail.TabIndex = 227;
			this.pressureRightADetail.TabStop = false;
			this.pressureRightADetail.Click += new System.EventHandler(this.pressureRightADetail_Click);
			// 
			// pressureLeftADetail
			// 
			this.pressureLeftADetail.BackColor = System.Drawing.Color.Transparent;
			this.pressureLeftADetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pressureLeftADetail.Image = ((System.Drawing.Image)(resources.GetObject("pressureLeftADetail.Image")));
			this.pressureLeftADetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureLeftADetail, "pressureLeftADetail");
			this.pressureLeftADetail.Name = "pressureLeftADetail";
			this.pressureLeftADetail.TabIndex = 226;
			this.pressureLeftADetail.TabStop = false;
			this.pressureLeftADetail.Click += new System.EventHandler(this.pressureLeftADetail_Click);
			// 
			// ventValvePicture
			// 
			this.ventValvePicture.Image = ((System.Drawing.Image)(resources.GetObject("ventValvePicture.Image")));
			this.ventValvePicture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ventValvePicture, "ventValvePicture");
			this.ventValvePicture.Name = "ventValvePicture";
			this.ventValvePicture.TabIndex = 232;
			this.ventValvePicture.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabIndex = 214;
			this.pictureBox2.TabStop = false;
			// 
			// consoleStatusLED1
			// 
			resources.ApplyResources(this.consoleStatusLED1, "consoleStatusLED1");
			this.consoleStatusLED1.Mode = LED.Mode.Off;
			this.consoleStatusLED1.Name = "consoleStatusLED1";
			this.consoleStatusLED1.TabIndex = 0;
			// 
			// consoleStatusLED2
			// 
			resources.ApplyResources(this.consoleStatusLED2, "consoleStatusLED2");
			this.consoleStatusLED2.Mode = LED.Mode.Off;
			this.consoleStatusLED2.Name = "consoleStatusLED2";
			this.consoleStatusLED2.TabIndex = 0;
			// 
			// ledPanel
			// 
			this.ledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.ledPanel.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.ledPanel.ConsoleFontStyle = FontStyleType.Number;
			this.ledPanel.Controls.Add(this.consoleLabel1);
			this.ledPanel.Controls.Add(this.consoleLabel2);
			this.ledPanel.Controls.Add(this.statusLed);
			this.ledPanel.Controls.Add(this.powerLed);
			this.ledPanel.Exclusive = false;
			this.ledPanel.Font = new System.Drawing.Font("Courier New", 12F);
			this.ledPanel.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.ledPanel, "ledPanel");
			this.ledPanel.Name = "ledPanel";
			this.ledPanel.Offline = false;
			this.ledPanel.RoundedCorners = true;
			this.ledPanel.TabIndex = 228;
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.consoleLabel1.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.consoleLabel1.ConsoleFontStyle = FontStyleType.SubLabel;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 67;
			this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.consoleLabel1.WordWrap = false;
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.consoleLabel2.ConsoleBackStyle = BackgroundStyleType.Primary;
			this.consoleLabel2.ConsoleFontStyle = FontStyleType.SubLabel;
			this.consoleLabel2.DecimalPlaces = -1;
			this.consoleLabel2.Exclusive = false;
			this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel2.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = ConsoleLabel.NumericFormatEnum.Number;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.TabIndex = 74;
			this.consoleLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.consoleLabel2.WordWrap = false;
			// 
			// statusLed
			// 
			resources.ApplyResources(this.statusLed, "statusLed");
			this.statusLed.Mode = LED.Mode.Off;
			this.statusLed.Name = "statusLed";
			this.statusLed.TabIndex = 229;
			this.statusLed.TabStop = false;
			// 
			// powerLed
			// 
			resources.ApplyResources(this.powerLed, "powerLed");
			this.powerLed.Mode = LED.Mode.Off;
			this.powerLed.Name = "powerLed";
			this.powerLed.TabIndex = 230;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ControlBox = false;
			this.Controls.Add(this.ledPanel);
			this.Controls.Add(this.schematicPanel);
			this.ForeColor = System.Drawing.Color.Navy;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "BSMSchematicForm";
			this.Deactivate += new System.EventHandler(this.BSMSchematicForm_Deactivate);
			this.Activated += new System.EventHandler(this.BSMSchematicForm_Activated);
			this.Click += new System.EventHandler(this.CompositionA_Click);
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleManagerLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solventBName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solventAName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solventA2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solventB1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solventB2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solventA1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureDegasser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureLeftA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureRightA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureLeftB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureRightB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowRateA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowRateB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureSystem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primaryA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primaryB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accumulatorB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accumulatorA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowRateSystem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compositionA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compositionB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.degasserState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sealWashState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sealWashRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leakDetector)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leakDetectorState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solventSelectA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solventSelectB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ventValve)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VistaAutosampler)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
			this.schematicPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.measuredFlowA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.measuredFlowB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.outletLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanelDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerSupplyState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ventValveDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leakDetectorStateDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureRightBDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureLeftBDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureRightADetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureLeftADetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ventValvePicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleStatusLED1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleStatusLED2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
			this.ledPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region properties
		/// <summary>
		/// Gets the instrument id. Required for multi instrument support.
		/// </summary>
		/// <value>Instrument ID for the current instrument.</value>
		public string InstrumentID
		{
			// Caches the remote's name on first read. If there is no remote or the lookup throws,
			// it returns the current value, which starts as "".
			get
			{
				try
				{
					if (String.IsNullOrEmpty(instrumentID))
					{
						if (iRemoteBSM != null)
							instrumentID = iRemoteBSM.Name;
					}
				}
				catch { }

				return instrumentID;
			}
		}

		/// <summary>
		/// Supplies the toolbar built in the two-argument constructor, or null after the
		/// parameterless one.
		/// </summary>
		public override ConsoleToolBar ToolBar
		{
			get
			{ 
				return toolbar; 
			} 
		}
		#endregion

		#region events
		/// <summary>
		/// Opens the log-entry dialog modally with this pump preselected.
		/// </summary>
		private void addLogEntryMenu_Click(object sender, System.EventArgs e)
		{
			AddLogEntry alog	= new AddLogEntry(); 
			alog.SelectedInstrument	= iRemoteBSM.Name;
			alog.ShowDialog();
		}

		/// <summary>
		/// Opens the flow dialog in system mode, filled with the Flow and CompositionA/B readbacks,
		/// with focus on the A percentage. On OK the three strings are parsed with invariant
		/// culture and sent, together with the current solvent selections.
		/// </summary>
		private void CompositionA_Click(object sender, System.EventArgs e)
		{
			using (BSMDiagBSMFlowForm flow = new BSMDiagBSMFlowForm())
			{
				flow.Nano	= iRemoteBSM.IsNanoPump;
				flow.EditMode = (int)BSMDiagBSMFlowForm.Mode.System; // flow and composition
				flow.Flow		= pumpRoot["Flow"].InnerText;
				flow.Solvent1	= pumpRoot["CompositionA"].InnerText;
				flow.Solvent2	= pumpRoot["CompositionB"].InnerText;
				flow.SetFocus("pctBox1");
				if (flow.ShowDialog() == DialogResult.OK)
					iRemoteBSM.SetFlow(Convert.ToSingle(flow.Flow, System.Globalization.NumberFormatInfo.InvariantInfo), 
                        Convert.ToSingle(flow.Solvent1, System.Globalization.NumberFormatInfo.InvariantInfo), 
                        Convert.ToSingle(flow.Solvent2, System.Globalization.NumberFormatInfo.InvariantInfo),
                        solSelectA, solSelectB);
			}
		}

		/// <summary>
		/// Same as CompositionA_Click, except that the dialog opens with focus on the B percentage.
		/// </summary>
		private void compositionB_Click(object sender, System.EventArgs e)
		{
			using (BSMDiagBSMFlowForm flow = new BSMDiagBSMFlowForm())
			{
				flow.Nano	= iRemoteBSM.IsNanoPump;
				flow.EditMode = (int)BSMDiagBSMFlowForm.Mode.System; // flow and composition
				flow.Flow		= pumpRoot["Flow"].InnerText;
				flow.Solvent1	= pumpRoot["CompositionA"].InnerText;
				flow.Solvent2	= pumpRoot["CompositionB"].InnerText;
				flow.SetFocus("pctBox2");
				if (flow.ShowDialog() == DialogResult.OK)
					iRemoteBSM.SetFlow(Convert.ToSingle(flow.Flow, System.Globalization.NumberFormatInfo.InvariantInfo), 
                        Convert.ToSingle(flow.Solvent1, System.Globalization.NumberFormatInfo.InvariantInfo), 
                        Convert.ToSingle(flow.Solvent2, System.Globalization.NumberFormatInfo.InvariantInfo),
                        solSelectA, solSelectB);
			}
		}

		/// <summary>
		/// Same as CompositionA_Click, except that the dialog opens with focus on the total flow
		/// box.
		/// </summary>
		private void FlowRateSystem_Click(object sender, System.EventArgs e)
		{
			using (BSMDiagBSMFlowForm flow = new BSMDiagBSMFlowForm())
			{
				flow.Nano	= iRemoteBSM.IsNanoPump;
				flow.EditMode = (int)BSMDiagBSMFlowForm.Mode.System; // flow and composition
				flow.Flow		= pumpRoot["Flow"].InnerText;
				flow.Solvent1	= pumpRoot["CompositionA"].InnerText;
				flow.Solvent2	= pumpRoot["CompositionB"].InnerText;
				flow.SetFocus("flowBox");
				if (flow.ShowDialog() == DialogResult.OK)
					iRemoteBSM.SetFlow(Convert.ToSingle(flow.Flow, System.Globalization.NumberFormatInfo.InvariantInfo), 
                        Convert.ToSingle(flow.Solvent1, System.Globalization.NumberFormatInfo.InvariantInfo), 
                        Convert.ToSingle(flow.Solvent2, System.Globalization.NumberFormatInfo.InvariantInfo),
                        solSelectA, solSelectB);
			}
		}

		/// <summary>
		/// Edits per-head flows and converts them into the total flow plus percentages that SetFlow
		/// expects. Example: A=0.3 and B=0.1 give a total of 0.4, so A is 0.3/0.4*100=75 and B is
		/// 25.
		/// </summary>
		private void FlowRateA_Click(object sender, System.EventArgs e)
		{
			using (BSMDiagBSMFlowForm flow = new BSMDiagBSMFlowForm())
			{
				flow.Nano	= iRemoteBSM.IsNanoPump;
				flow.EditMode = (int)BSMDiagBSMFlowForm.Mode.Head; // FlowA and FlowB
				flow.Solvent1	= pumpRoot["FlowA"].InnerText;
				flow.Solvent2	= pumpRoot["FlowB"].InnerText;
				flow.SetFocus("pctBox1");
				if (flow.ShowDialog() == DialogResult.OK)
				{
					float totFlow = Convert.ToSingle(flow.Solvent1, System.Globalization.NumberFormatInfo.InvariantInfo) + 
						Convert.ToSingle(flow.Solvent2, System.Globalization.NumberFormatInfo.InvariantInfo);

					// A total of zero would divide by zero. In that case the composition currently
					// shown is sent unchanged, with zero flow.
					if (totFlow == 0)
					{
						// Takes the label text up to its first space, which strips a
						// space-separated unit suffix.
						string comp1 = RemoveUnits(compositionA.Text);
						string comp2 = RemoveUnits(compositionB.Text);

						iRemoteBSM.SetFlow(totFlow, 
							Convert.ToSingle(comp1, System.Globalization.NumberFormatInfo.InvariantInfo), 
							Convert.ToSingle(comp2, System.Globalization.NumberFormatInfo.InvariantInfo),
							solSelectA, solSelectB);
					}
					else
					{
						iRemoteBSM.SetFlow(totFlow, 
							Convert.ToSingle(flow.Solvent1, System.Globalization.NumberFormatInfo.InvariantInfo) / totFlow * 100.0f, 
							Convert.ToSingle(flow.Solvent2, System.Globalization.NumberFormatInfo.InvariantInfo) / totFlow * 100.0f,
							solSelectA, solSelectB);
					}
				}
			}
		}

		/// <summary>
		/// Same conversion as FlowRateA_Click; only the initial focus differs.
		/// </summary>
		private void FlowRateB_Click(object sender, System.EventArgs e)
		{
			using (BSMDiagBSMFlowForm flow = new BSMDiagBSMFlowForm())
			{
				flow.Nano	= iRemoteBSM.IsNanoPump;
				flow.EditMode = (int)BSMDiagBSMFlowForm.Mode.Head; // FlowA and FlowB
				flow.Solvent1	= pumpRoot["FlowA"].InnerText;
				flow.Solvent2	= pumpRoot["FlowB"].InnerText;
				flow.SetFocus("pctBox2");
				if (flow.ShowDialog() == DialogResult.OK)
				{
					float totFlow = Convert.ToSingle(flow.Solvent1, System.Globalization.NumberFormatInfo.InvariantInfo) + 
						Convert.ToSingle(flow.Solvent2, System.Globalization.NumberFormatInfo.InvariantInfo);

					if (totFlow == 0)
					{
						string comp1 = RemoveUnits(compositionA.Text);
						string comp2 = RemoveUnits(compositionB.Text);

						iRemoteBSM.SetFlow(totFlow, 
							Convert.ToSingle(comp1, System.Globalization.NumberFormatInfo.InvariantInfo), 
							Convert.ToSingle(comp2, System.Globalization.NumberFormatInfo.InvariantInfo),
							solSelectA, solSelectB);
					}
					else
					{
						iRemoteBSM.SetFlow(totFlow, 
							Convert.ToSingle(flow.Solvent1, System.Globalization.NumberFormatInfo.InvariantInfo) / totFlow * 100.0f, 
							Convert.ToSingle(flow.Solvent2, System.Globalization.NumberFormatInfo.InvariantInfo) / totFlow * 100.0f,
							solSelectA, solSelectB);
					}
				}
			}
		}

		/// <summary>
		/// Sets initialized on first activation. Every activation turns updates on and points F1
		/// help at the status page.
		/// </summary>
		private void BSMSchematicForm_Activated(object sender, System.EventArgs e)
		{
			if (!initialized)
			{
				initialized				= true;
			}
			realtimeThread.EnableUpdates	= true;
			F1HelpFilter.SetHelpID(this,BSMGlobals.HelpFile,"Maintaining_the_Binary_Solvent_Manager/Determining_the_status_of_binary_solvent_manager.htm");
		}

		/// <summary>
		/// Runs only while this client holds interactive control. It releases control, resets the
		/// pump and tells the user with a message box.
		/// </summary>
		private void ReleaseAndReset()
		{
			if (Globals.Remote.RemoteSystem.IsInteractive)
			{
				Globals.Remote.RemoteSystem.ReleaseInteractive();
				iRemoteBSM.ResetPump();
				AcquityMessageBox.Show(Resources.GetString("BSMSchematicForm_ReturnControlMessage"), Resources.GetString("BSMSchematicForm_ReturnControlCaption"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error); 
			}
		}

		/// <summary>
		/// Stops updates first, so no display callback runs while control is released, then
		/// restores the default help.
		/// </summary>
		private void BSMSchematicForm_Deactivate(object sender, System.EventArgs e)
		{
			realtimeThread.EnableUpdates	= false;
			ReleaseAndReset();
			F1HelpFilter.SetDefaultHelpID();
		}
		#endregion

		#region data management

		// manage toolbar button states
		public void ManageFlowButtons(ConsoleForm f, ConsoleToolBar tb)
		{
			// update online status and exclusive status
			bool offline	= !Globals.IsPumpOnline();
			// Sets the "Pump" component offline or online. Its exclusive state is queried only
			// when the pump is online, and the button states are then delegated to BSMGlobals.
			f.SetOffline("Pump", offline);

			if (!offline)
				f.SetExclusive("Pump", iRemoteBSM.IsExclusive);

			BSMGlobals.SetPumpButtons(iRemoteBSM, tb);
		}

		/// <summary>
		/// Parses the named element's text with invariant culture. It throws if pumpRoot lacks the
		/// element or the text is not numeric.
		/// </summary>
		private float ReadbackValue(string elementName)
		{
			return Convert.ToSingle(pumpRoot[elementName].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
		}
		/// <summary>
		/// Formats a readback to a fixed number of decimals. Example: FlowA text "0.25" with
		/// precision 3 gives format "F3", which yields 0.250 in AcquityResources.NumericFormat.
		/// </summary>
		private string ReadbackText(string elementName, int precision)
		{
			string format = string.Format("F{0}", precision);
			return ReadbackValue(elementName).ToString(format, AcquityResources.NumericFormat);
		}

		/// <summary>
		/// Applies one status snapshot to the screen. Any exception is logged, leaving the labels
		/// as they were.
		/// </summary>
		private void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
		{
			try
			{
				// update online status
				Offline	= !InstrumentGlobals<IRemoteBSM>.IsOnline(InstrumentID);

				// A null, empty or non-string status clears only the LEDs, through the else
				// branch.
				if (!string.IsNullOrEmpty(oStatusXml as string))
				{
					string incomingXml			= (string)oStatusXml;
					XmlDocument parserXmlDoc	= new XmlDocument();
					parserXmlDoc.LoadXml(incomingXml);
					pumpRoot			= parserXmlDoc.DocumentElement;
					schematicFlowUnitsResource = schematicFlowUnitsResource ?? Resources.GetString("BSMSchematic_FlowUnits");
					string flowUnits = schematicFlowUnitsResource;
					sealWashRateUnitsResource = sealWashRateUnitsResource ?? Resources.GetString("ASMSchematic_SealWashRateUnits");
					string pressureUnits = " " + Globals.PressureUnits;
					string absolutePressureUnits = " " + Globals.PressureUnits + Resources.GetString("ASMSchematic_AbsolutePressureSuffix");
					pressureSystem.Units	= pressureUnits;
					pressureLeftA.Units		= pressureUnits;
					pressureRightA.Units	= pressureUnits;
					pressureLeftB.Units		= pressureUnits;
					pressureRightB.Units	= pressureUnits;
					pressureDegasser.Units	= absolutePressureUnits;
					compUnitsResource = compUnitsResource ?? Resources.GetString("ASMSchematic_PercentUnits");
					string compUnits		= compUnitsResource;

					// For a nano pump, the schematic flow units are kept only during priming or
					// system prep; any other state uses the ASM flow units.
					if(_IsNanoPump)
					{
						primingResource = primingResource ?? Resources.GetICSEnumeration("tFunction", "FunctionPriming_1002");
						sysprepResource = sysprepResource ?? Resources.GetICSEnumeration("tFunction", "FunctionSysPrep_1009");

						if ((pumpRoot["State"].InnerText == primingResource) || (pumpRoot["State"].InnerText == sysprepResource))
							flowUnits = schematicFlowUnitsResource;
						else
							flowUnits = Resources.GetString("ASMSchematic_FlowUnits");
					}

					// Image index 1 marks that this instrument is exclusive.
					toolbar.SetButtonImage(ConsoleToolBar.ToolButton.TakeExclusive, InstrumentGlobals<IRemoteBSM>.IsExclusive(InstrumentID) ? 1 : 0); 


					bool initializing = pumpRoot["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");

					// Three cases. Exclusive while not interactive disables TakeExclusive. When
					// the readback's IsExclusive is "true", the form's exclusive flag is the
					// inverse of the global one, and the button needs the pump online, not
					// initializing, and globally exclusive. Otherwise the button needs only online
					// and not initializing.
					if (InstrumentGlobals<IRemoteBSM>.IsExclusive(InstrumentID) && !_IsInteractive)
					{
						toolbar.EnableButton(ConsoleToolBar.ToolButton.TakeExclusive, false);
					}
					else if(pumpRoot["IsExclusive"].InnerText == "true")//override based on instrument
					{

						Exclusive = !InstrumentGlobals<IRemoteBSM>.IsExclusive(InstrumentID);
						toolbar.EnableButton(ConsoleToolBar.ToolButton.TakeExclusive, !Offline && !initializing && InstrumentGlobals<IRemoteBSM>.IsExclusive(InstrumentID));
					}
					else
					{
						//allow client to take control
						Exclusive = true;											
						toolbar.EnableButton(ConsoleToolBar.ToolButton.TakeExclusive, !Offline && !initializing);
					}
					// SetFlow needs the pump online and, in addition, either interactive control
					// or no exclusive lock.
					toolbar.EnableButton(ConsoleToolBar.ToolButton.SetFlow, InstrumentGlobals<IRemoteBSM>.IsOnline(InstrumentID) && (_IsInteractive || !InstrumentGlobals<IRemoteBSM>.IsExclusive(InstrumentID)));

					bsmTopForm.SetBSMLeds(this, parserXmlDoc, powerLed, statusLed);

					flowRateA.TruncatedText			= ReadbackText("FlowA", 3) + flowUnits;
					flowRateB.TruncatedText			= ReadbackText("FlowB", 3) + flowUnits;
					compositionA.TruncatedText		= ReadbackText("CompositionA", 1) + compUnits;
					compositionB.TruncatedText		= ReadbackText("CompositionB", 1) + compUnits;
					flowRateSystem.TruncatedText	= ReadbackText("Flow", 3) + flowUnits;
					measuredFlowA.TruncatedText     = ReadbackText("MeasFlowA", 3) + flowUnits;
					measuredFlowB.TruncatedText     = ReadbackText("MeasFlowB", 3) + flowUnits;


					// The SetFlow button shows image 1 when the readback flow is above zero, and
					// image 0 at zero or below.
					float flow = ReadbackValue("Flow");
					toolbar.SetButtonImage(ConsoleToolBar.ToolButton.SetFlow, (flow > 0.0f) ? 1 : 0);

				    pressureSystem.Text				= Globals.LocalizePressure(pumpRoot["Pressure"].InnerText);
					pressureLeftA.TruncatedText		= Globals.LocalizePressure(pumpRoot["PressureALeft"].InnerText);
					pressureRightA.TruncatedText	= Globals.LocalizePressure(pumpRoot["PressureARight"].InnerText);
					pressureLeftB.TruncatedText		= Globals.LocalizePressure(pumpRoot["PressureBLeft"].InnerText);
					pressureRightB.TruncatedText	= Globals.LocalizePressure(pumpRoot["PressureBRight"].InnerText);
					pressureDegasser.TruncatedText	= Globals.LocalizePressure(pumpRoot["DegasserPressure"].InnerText, 2);

					degasserState.TruncatedText		= pumpRoot["DegasserState"].InnerText;
					solventAName.TruncatedText		= pumpRoot["ASolventName"].InnerText;
					solventBName.TruncatedText		= pumpRoot["BSolventName"].InnerText;
					sealWashState.TruncatedText		= pumpRoot["SealWashState"].InnerText;
					sealWashRate.TruncatedText		= ReadbackText("SealWashRate", 1) + sealWashRateUnitsResource;
					leakDetectorState.TruncatedText	= pumpRoot["LeakDetectorState"].InnerText;
					statusLed.Mode					= statusLEDResource.StringToMode(pumpRoot["LedState"].InnerText);
					
					// Only the exact text "2" selects Solvent2; any other value falls back to
					// Solvent1. The same rule applies to B below.
					if (pumpRoot["SolventSelectA"].InnerText == "2")
						solSelectA	= Solvents.Solvent2;
					else
						solSelectA	= Solvents.Solvent1;

					const string enum_SolventSelect = "tSolventSelect";

					if (solSelectA == Solvents.Solvent2)
						solventSelectA.TruncatedText	= Resources.GetICSEnumeration(enum_SolventSelect,"SolventSelect_2A");
					else
						solventSelectA.TruncatedText	= Resources.GetICSEnumeration(enum_SolventSelect,"SolventSelect_1A");

					if (pumpRoot["SolventSelectB"].InnerText == "2")
						solSelectB	= Solvents.Solvent2;
					else
						solSelectB	= Solvents.Solvent1;

					if (solSelectB == Solvents.Solvent2)
						solventSelectB.TruncatedText	= Resources.GetICSEnumeration(enum_SolventSelect,"SolventSelect_2B");
					else
						solventSelectB.TruncatedText	= Resources.GetICSEnumeration(enum_SolventSelect,"SolventSelect_1B");

					// The readback text is compared with the localized vent-state names. Any state
					// that does not match shows the unknown image.
					ventValve.Text	= pumpRoot["VentState"].InnerText;
					if (ventValve.Text == Resources.GetICSEnumeration("tVentState", "ValveStateSystem_2"))
						ventValvePicture.Image	= ventValveSystemBm;
					else if (ventValve.Text == Resources.GetICSEnumeration("tVentState", "ValveStateVent_1"))
						ventValvePicture.Image	= ventValveVentBm;
					else if (ventValve.Text == Resources.GetICSEnumeration("tVentState", "ValveStateClosed_3"))
						ventValvePicture.Image	= ventValveBlockedBm;
					else
						ventValvePicture.Image	= ventValveUnknownBm;
				}
				else
					bsmTopForm.SetBSMLeds(this,null, powerLed, statusLed);
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// Runs on the thread's status fetch. The out value stays null when there is no remote or
		/// the fetch throws, and the display handler treats that as an empty status.
		/// </summary>
		private void realtimeThread_RealTimeThreadEvent(out object statusObject)
		{
			statusObject = null;
			try
			{
				if (iRemoteBSM != null)
				{
					statusObject = InstrumentGlobals<IRemoteBSM>.StatusXml(InstrumentID);
					_IsNanoPump = iRemoteBSM.IsNanoPump;
					_IsInteractive = Globals.Remote.RemoteSystem.IsInteractive;
				}
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		} 

		/// <summary>
		/// Returns the text before the first space: "0.500 x" gives "0.500", and text without a
		/// space is returned whole.
		/// </summary>
		private string RemoveUnits(string s)
		{
			return s.Split(' ')[0];
            
		}
		/// <summary>
		/// The popup is sized only by the first call's size argument, because later calls reuse it.
		/// Hiding it first makes a new position take effect. The popup is centred on the mouse by
		/// offsetting half its width and height.
		/// </summary>
		private void ShowDetail(bool doShow, int size, string detail)
		{
			if (info == null)
				info = new ComponentInfo(true, size);

			// got to hide it to get it to show in the right place again.
			if (info.Visible) info.Hide();

			if (doShow)
			{
				Point p = MousePosition;
				p.Offset(-info.Width/2, -info.Height/2);
				info.Location = p;
				info.SetText(detail);
				info.Display(true);
			}
		}

		#endregion

		/// <summary>
		/// Sets the global page-navigation targets; this handler changes no pump state.
		/// </summary>
		private void VistaAutosampler_Click(object sender, System.EventArgs e)
		{
			Globals.showPageParentNode = Resources.GetString("BSMSchematicForm_SampleManagerNode");
			Globals.showPageForm = Resources.GetString("InteractiveDisplayName");
		}

		/// <summary>
		/// Current flow and A% come from the label text, and B is 100 minus A; for example, A=60
		/// gives B=40. Option index 1 means Solvent2 and 0 means Solvent1. Only the A selection
		/// changes, while B keeps its readback.
		/// </summary>
		private void solventSelectA_Click(object sender, System.EventArgs e)
		{
			using (RadioParameterForm form = new RadioParameterForm(BSMGlobals.HelpFile, "Troubleshooting_the_Binary_Solvent_Manager/binary_solvent_manager_troubleshooting.htm"))
			{
				form.Text			= Resources.GetString("ASMSchematic_SolventSelectACaption");
				form.Prompt			= Resources.GetString("ASMSchematic_SolventSelectPrompt");
				form.Option1		= Resources.GetString("BSMWetPrimeForm_A1");
				form.Option2		= Resources.GetString("BSMWetPrimeForm_A2");
				float flow			= Convert.ToSingle(RemoveUnits(flowRateSystem.Text), System.Globalization.NumberFormatInfo.InvariantInfo);
				float comp1			= Convert.ToSingle(RemoveUnits(compositionA.Text), System.Globalization.NumberFormatInfo.InvariantInfo);
				float comp2			= 100.0f - comp1;

				form.Setting = (solSelectA == Solvents.Solvent2) ? 1 : 0;

				if (form.ShowDialog() == DialogResult.OK)
					iRemoteBSM.SetFlow(flow, comp1, comp2, (form.Setting == 1) ? Solvents.Solvent2 : Solvents.Solvent1, solSelectB);
			}
		}

		/// <summary>
		/// Mirror of the A handler: flow and composition are read the same way, and only the B
		/// selection changes.
		/// </summary>
		private void solventSelectB_Click(object sender, System.EventArgs e)
		{
			using (RadioParameterForm form = new RadioParameterForm(BSMGlobals.HelpFile, "Troubleshooting_the_Binary_Solvent_Manager/binary_solvent_manager_troubleshooting.htm"))
			{
				form.Text			= Resources.GetString("ASMSchematic_SolventSelectBCaption");
				form.Prompt			= Resources.GetString("ASMSchematic_SolventSelectPrompt");
				form.Option1		= Resources.GetString("BSMWetPrimeForm_B1");
				form.Option2		= Resources.GetString("BSMWetPrimeForm_B2");
				float flow			= Convert.ToSingle(RemoveUnits(flowRateSystem.Text), System.Globalization.NumberFormatInfo.InvariantInfo);
				float comp1			= Convert.ToSingle(RemoveUnits(compositionA.Text), System.Globalization.NumberFormatInfo.InvariantInfo);
				float comp2			= 100.0f - comp1;

				form.Setting = (solSelectB == Solvents.Solvent2) ? 1 : 0;

				if (form.ShowDialog() == DialogResult.OK)
					iRemoteBSM.SetFlow(flow, comp1, comp2, solSelectA, (form.Setting == 1) ? Solvents.Solvent2 : Solvents.Solvent1);
			}
		}

		/// <summary>
		/// Option order fixes the setting indexes: 0 vent, 1 system, 2 closed. The shown state is
		/// preselected, and any state that does not match starts at vent. A result of unknown is
		/// not sent to the pump.
		/// </summary>
		private void ventValve_Click(object sender, System.EventArgs e)
		{
			using (RadioParameterForm form = new RadioParameterForm(BSMGlobals.HelpFile, "Troubleshooting_the_Binary_Solvent_Manager/binary_solvent_manager_troubleshooting.htm"))
			{
				form.Text			= Resources.GetString("ASMSchematic_VentValveCaption");
				form.Prompt			= Resources.GetString("ASMSchematic_SolventSelectPrompt");
				form.Option1		= Resources.GetICSEnumeration("tVentState", "ValveStateVent_1");
				form.Option2		= Resources.GetICSEnumeration("tVentState", "ValveStateSystem_2");
				form.Option3		= Resources.GetICSEnumeration("tVentState", "ValveStateClosed_3");

				if (ventValve.Text == form.Option2)
					form.Setting = 1;
				else if (ventValve.Text == form.Option3)
					form.Setting = 2;
				else
					form.Setting = 0;

				if (form.ShowDialog() == DialogResult.OK)
				{

					ServerLibEnum.VHPVentValveState newState;
					switch (form.Setting)
					{
						case 0:
							newState = ServerLibEnum.VHPVentValveState.VHPVentPosVent;
							break;
						case 1:
							newState = ServerLibEnum.VHPVentValveState.VHPVentPosSystem;
							break;
						case 2:
							newState = ServerLibEnum.VHPVentValveState.VHPVentPosClosed;
							break;
						default:
							newState = ServerLibEnum.VHPVentValveState.VHPVentPosUnknown;
							break;
					}
					if (newState != ServerLibEnum.VHPVentValveState.VHPVentPosUnknown)
						BSMGlobals.Compat(iRemoteBSM.Name).SetVentValvePosition(newState);
				}
			}
		}

		/// <summary>
		/// Shows the left A head's pressure offset to three decimals in the current pressure units.
		/// The other three offset handlers do the same for their own elements.
		/// </summary>
		private void pressureLeftADetail_Click(object sender, System.EventArgs e)
		{
			const int precision = 3;
            ShowDetail(true, 0, Resources.GetString("ASMSchematic_PressureOffsetPrefix") + Globals.LocalizePressure(pumpRoot["PressureALeftOffset"].InnerText, precision) + " " + Globals.PressureUnits);
		}

		private void pressureRightADetail_Click(object sender, System.EventArgs e)
		{
			const int precision = 3;
            ShowDetail(true, 0, Resources.GetString("ASMSchematic_PressureOffsetPrefix") + Globals.LocalizePressure(pumpRoot["PressureARightOffset"].InnerText, precision) + " " + Globals.PressureUnits);
		}

		private void pressureRightBDetail_Click(object sender, System.EventArgs e)
		{
			const int precision = 3;
			ShowDetail(true, 0, Resources.GetString("ASMSchematic_PressureOffsetPrefix") + Globals.LocalizePressure(pumpRoot["PressureBRightOffset"].InnerText, precision) + " " + Globals.PressureUnits);
		}

		private void pressureLeftBDetail_Click(object sender, System.EventArgs e)
		{
			const int precision = 3;
			ShowDetail(true, 0, Resources.GetString("ASMSchematic_PressureOffsetPrefix") + Globals.LocalizePressure(pumpRoot["PressureBLeftOffset"].InnerText, precision) + " " + Globals.PressureUnits);
		}

		/// <summary>
		/// Shows the three leak detector voltages as raw readback text, one per line.
		/// </summary>
		private void leakDetectorStateDetail_Click(object sender, System.EventArgs e)
		{
			string volt = Resources.GetString("ASMSchematic_VoltUnits");
			ShowDetail(true, 0, Resources.GetString("ASMSchematic_OutputPrefix") + pumpRoot["LeakDetectorOutputVolts"].InnerText + volt + "\n" +
				Resources.GetString("ASMSchematic_ReferencePrefix") + pumpRoot["LeakDetectorReferenceVolts"].InnerText + volt + "\n" +
				Resources.GetString("ASMSchematic_SignalPrefix") + pumpRoot["LeakDetectorSignalVolts"].InnerText + volt);
		}

		/// <summary>
		/// Passes size 1, but this size takes effect only if this is the first detail popup
		/// created.
		/// </summary>
		private void ledPanelDetail_Click(object sender, System.EventArgs e)
		{
			string volt = Resources.GetString("ASMSchematic_VoltUnits");
			ShowDetail(true, 1, Resources.GetString("ASMSchematic_VCCPrefix") + pumpRoot["VCC"].InnerText + " " + volt+"\n"+
				Resources.GetString("ASMSchematic_VCCGroundPrefix") + pumpRoot["VCCGround"].InnerText + " " + volt+"\n"+
				Resources.GetString("ASMSchematic_Plus15VPrefix") + pumpRoot["P15VDC"].InnerText + " " + volt+"\n"+
				Resources.GetString("ASMSchematic_Minus15VPrefix") + pumpRoot["N15VDC"].InnerText + " " + volt+"\n"+
				Resources.GetString("ASMSchematic_Plus24VPrefix") + pumpRoot["P24VDC"].InnerText + " " + volt+"\n"+
				Resources.GetString("ASMSchematic_Plus24VGroundPrefix") + pumpRoot["P24VDCGround"].InnerText + " " + volt);
		}

		private void ventValveDetail_Click(object sender, System.EventArgs e)
		{
			// Parses the encoder value with the current culture and shows it as four-digit
			// uppercase hex; for example, 26 becomes 001A.
			int encoding = Convert.ToInt32(pumpRoot["VentValveEncoder"].InnerText);
			ShowDetail(true, 0, Resources.GetString("ASMSchematic_VentValveEncodingPrefix") + encoding.ToString("X4"));
		}

		/// <summary>
		/// Toggles control: if this client is exclusive, it gives control up through
		/// ReleaseAndReset; otherwise it requests interactive control.
		/// </summary>
		private void ActivateSchematic_Click(object sender, System.EventArgs e)
		{
			if (Globals.Remote.RemoteSystem.IsExclusive)
				ReleaseAndReset();
			else
				Globals.Remote.RemoteSystem.RequestInteractive();
		}
	}
}
