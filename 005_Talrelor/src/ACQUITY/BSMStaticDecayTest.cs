/*
 * Runs a static decay test on pump A or B through IRemoteBSM in a WinForms diagnostic dialog, then
 * shows separate results for the accumulator and primary heads. The constructor reads the pump
 * configuration XML to choose the pressure ceiling and hands its controls to DiagDialogBaseClass.
 * The overridden hooks cover each stage of a run: Start sends the test, GetStatusAndData supplies
 * pump status, and GetResults fetches the result XML. DisplayResults fills the labels and keeps
 * that XML in xmlResult, and printButton_Click later turns it into text with XmlToText.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Talrelor.Controls;
using Talrelor.ACQUITY;
using System.Collections;
using System.Runtime.InteropServices;
using Talrelor.ACQUITY.Console;
using Microsoft.Samples;

using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY {
	[ComVisible(false)]
	public class BSMStaticDecayTest : DiagDialogBaseClass {
		/// <summary>
		/// Holds the OuterXml of the last displayed results; it is null until DisplayResults runs,
		/// and the print button stays disabled until then.
		/// </summary>
		private string xmlResult;
		#region Data Members

		private System.ComponentModel.Container components = null;
		private IRemoteBSM iRemoteBSM = null;
		/// <summary>
		/// Help file and keyword saved on Activated and restored on Deactivate, so the previous F1
		/// topic returns when focus leaves.
		/// </summary>
		private string filename, keyword;
        /// <summary>
        /// Passed to XmlToText, where 0 selects the Diagnostic_ResultTitle heading and any other
        /// value selects Diagnostic_ResultTitleASM.
        /// </summary>
        private int pumptype;

		private ConsoleDropdown	pumpInput;
		private ConsoleButton startStopButton;
		private Talrelor.Controls.CounterControl runtimeCounter;
		private System.Windows.Forms.Panel resultsPanel;
		private ConsoleLabel label10;
		private ConsoleLabel consoleLabel1;
		private ConsoleLabel accPctOfStroke;
		private ConsoleLabel accLeakRate;
		private ConsoleLabel accDecayRate;
		private ConsoleLabel accFinalPressure;
		private ConsoleLabel consoleLabel19;
		private ConsoleLabel consoleLabel20;
		private ConsoleLabel consoleLabel22;
		private ConsoleLabel consoleLabel23;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel consoleLabel4;
		private ConsoleLabel consoleLabel6;
		private ConsoleLabel consoleLabel11;
		private ConsoleLabel priDecayRate;
		private ConsoleLabel priLeakRate;
		private ConsoleLabel priFinalPressure;
		private ConsoleLabel priPctOfStroke;
		private ConsoleLabel consoleLabel10;
		private ConsoleLabel consoleLabel8;
		private ConsoleLabel consoleLabel7;
		private ConsoleLabel functionText;
		private ConsoleLabel functionState;
		private ConsoleButton resultsButton;
		private ConsoleButton printButton;
		private ConsoleButton closeButton;
		private ConsoleGroupBox groupBox2;
		private ConsoleLabel label11;
		private ConsoleLabel priDiagnosis;
		private ConsoleLabel accDiagnosis;
		private ConsoleLabel consoleLabel14;
		private ConsoleLabel consoleLabel17;
		private ConsoleGroupBox groupBox3;
		private ConsolePanel parmsPanel;
		private ConsoleTextBox pressureInput;
		private ConsoleLabel pressureInputUnits;
		private ConsoleLabel priDecayRateUnits;
		private ConsoleLabel priFinalPressureUnits;
		private ConsoleLabel accDecayRateUnits;
		private ConsoleLabel accFinalPressureUnits;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		/// <summary>
		/// Localized title read once when the type loads; it serves as the logged function name,
		/// the dialog function name and the printed report title.
		/// </summary>
		public static string STATICDECAYTEST = Resources.GetString("BSMStaticDecayTest_Title");
		#endregion

		#region Constructor
		/// <summary>
		/// Builds the controls only; no remote pump is attached, so iRemoteBSM stays null.
		/// </summary>
		public BSMStaticDecayTest() {
			try {
			InitializeComponent();
			}
			catch (Exception e) {
				TraceLog.WriteException(e);
			}
		}

		public BSMStaticDecayTest(IRemoteBSM iRemote, int type) {
            // Any exception in this constructor is swallowed by the outer catch, so the dialog
            // still opens with whatever setup finished before the failure.
            try {
            InitializeComponent();

			runtimeCounter.Units = Resources.GetString("Units_Minutes");
			this.iRemoteBSM = iRemote;
			pumptype = type;

			// Defaults to index 0; Start maps index 1 to pump B and any other index to pump A.
			pumpInput.SelectedIndex = 0;
			bool is18K = false;
			// Bad XML, a missing Is18K element or non-boolean text is swallowed here, which leaves
			// is18K false and selects the MaxPressureHClass ceiling.
			try {
				if (this.iRemoteBSM!=null) {
					string strPumpConfig = this.iRemoteBSM.PumpConfig;
					if (string.IsNullOrEmpty(strPumpConfig) == false) {
						XmlDocument xmlPumpConfig = new XmlDocument();
						xmlPumpConfig.LoadXml(strPumpConfig);
						XmlNode xmlPumpItems = xmlPumpConfig.DocumentElement;
						is18K = Convert.ToBoolean(xmlPumpItems["Is18K"].InnerText);
					}
				}
			}
			catch (System.Exception) {
			}

			// Registers these controls with the base class so it can drive the start/stop and
			// close buttons, the state label, the runtime counter and the results panel.
			this.StartStopButton = startStopButton;
			this.CloseButton = closeButton;
			this.FunctionStateLabel = functionState;
			base.RuntimeCounter = runtimeCounter;
			base.BottomControl = resultsPanel;	
			base.ResultsButton = resultsButton;
			float fMinPressure = Identity.Info().GetCustomFloat("MinPressure");
			float fMaxPressureHClass = Identity.Info().GetCustomFloat("MaxPressureHClass");
			float fMaxPressure = Identity.Info().GetCustomFloat("MaxPressure");
			// When is18K is true the ceiling is MaxPressure, otherwise MaxPressureHClass; the
			// default input equals that ceiling.
			float fMaximumPressure = is18K ? fMaxPressure : fMaxPressureHClass;
			float fDefault = fMaximumPressure;
			this.pressureInputUnits.Text = Globals.PressureUnits;
			this.priDecayRateUnits.Text = Globals.PressureUnits + Resources.GetString("BSMStaticDecayTest_ReciprocalMin");
			this.accDecayRateUnits.Text = Globals.PressureUnits + Resources.GetString("BSMStaticDecayTest_ReciprocalMin");
			this.priFinalPressureUnits.Text = Globals.PressureUnits;
			this.accFinalPressureUnits.Text = Globals.PressureUnits;
			this.pressureInput.DecimalPlaces = Globals.PressurePrecision;
			// Limits are read in instrument units and multiplied into display units; with a factor
			// of 0.5, a stored minimum of 3000 shows as 1500, and Start divides an entered 1500 by
			// 0.5 to send 3000 back.
			this.pressureInput.Minimum = (float)(fMinPressure * Globals.PressureConversionFactor);
			this.pressureInput.Maximum = (float)(fMaximumPressure * Globals.PressureConversionFactor);
			this.pressureInput.Value = (float)(fDefault * Globals.PressureConversionFactor);

			InstrIdentifier = iRemoteBSM.PumpName;
			FunctionNameToLog = STATICDECAYTEST;
			FunctionName = STATICDECAYTEST;
            }
            catch(Exception) {}
		}


		#endregion

		#region InitializeComponent
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSMStaticDecayTest));
            this.functionText = new Talrelor.ACQUITY.ConsoleLabel();
            this.parmsPanel = new Talrelor.ACQUITY.ConsolePanel();
            this.pressureInput = new Talrelor.ACQUITY.ConsoleTextBox();
            this.label11 = new Talrelor.ACQUITY.ConsoleLabel();
            this.pressureInputUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.label10 = new Talrelor.ACQUITY.ConsoleLabel();
            this.pumpInput = new Talrelor.ACQUITY.ConsoleDropdown();
            this.consoleLabel1 = new Talrelor.ACQUITY.ConsoleLabel();
            this.startStopButton = new Talrelor.ACQUITY.ConsoleButton();
            this.closeButton = new Talrelor.ACQUITY.ConsoleButton();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.resultsPanel = new System.Windows.Forms.Panel();
            this.printButton = new Talrelor.ACQUITY.ConsoleButton();
            this.groupBox2 = new Talrelor.ACQUITY.ConsoleGroupBox();
            this.priDecayRateUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.priFinalPressureUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.priDiagnosis = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel4 = new Talrelor.ACQUITY.ConsoleLabel();
            this.priDecayRate = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel6 = new Talrelor.ACQUITY.ConsoleLabel();
            this.priLeakRate = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel8 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel7 = new Talrelor.ACQUITY.ConsoleLabel();
            this.priPctOfStroke = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel10 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel11 = new Talrelor.ACQUITY.ConsoleLabel();
            this.priFinalPressure = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.ACQUITY.ConsoleLabel();
            this.groupBox3 = new Talrelor.ACQUITY.ConsoleGroupBox();
            this.accDecayRateUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.accFinalPressureUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.accDiagnosis = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel14 = new Talrelor.ACQUITY.ConsoleLabel();
            this.accDecayRate = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel17 = new Talrelor.ACQUITY.ConsoleLabel();
            this.accLeakRate = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel19 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel20 = new Talrelor.ACQUITY.ConsoleLabel();
            this.accPctOfStroke = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel22 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel23 = new Talrelor.ACQUITY.ConsoleLabel();
            this.accFinalPressure = new Talrelor.ACQUITY.ConsoleLabel();
            this.functionState = new Talrelor.ACQUITY.ConsoleLabel();
            this.resultsButton = new Talrelor.ACQUITY.ConsoleButton();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.functionText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parmsPanel)).BeginInit();
            this.parmsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressureInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureInputUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.priDecayRateUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priFinalPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priDiagnosis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priDecayRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priLeakRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priPctOfStroke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priFinalPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accDecayRateUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accFinalPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDiagnosis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDecayRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accLeakRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPctOfStroke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accFinalPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pumpInput
            // 
            this.pumpInput.BackColor = System.Drawing.Color.White;
            this.pumpInput.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.RaisedStrong;
            this.pumpInput.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11Strong;
            this.pumpInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pumpInput.Exclusive = false;
            this.pumpInput.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pumpInput.ForeColor = System.Drawing.Color.Navy;
            this.pumpInput.HasError = false;
            this.pumpInput.ItemHeight = 13;
            this.pumpInput.Items.AddRange(new object[] {
            "A",
            "B"});
            resources.ApplyResources(this.pumpInput, "pumpInput");
            this.pumpInput.Name = "pumpInput";
            this.pumpInput.Offline = false;
            this.pumpInput.TabIndex = 2;
            this.pumpInput.ToolTip = "";
            // 
            // startStopButton
            // 
            this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
            this.startStopButton.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Transparent;
            this.startStopButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TabActive;
            this.startStopButton.Exclusive = false;
            this.startStopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.startStopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.startStopButton.ForeColor = System.Drawing.Color.Black;
            this.startStopButton.HasError = false;
            this.startStopButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.startStopButton, "startStopButton");
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.Offline = false;
            this.startStopButton.TabIndex = 4;
            this.startStopButton.ToolTip = "";
            this.startStopButton.UseVisualStyleBackColor = false;
            this.startStopButton.Click += new System.EventHandler(this.startStopButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
            this.closeButton.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Transparent;
            this.closeButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TabActive;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Exclusive = false;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.closeButton.ForeColor = System.Drawing.Color.Black;
            this.closeButton.HasError = false;
            this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.Offline = false;
            this.closeButton.TabIndex = 5;
            this.closeButton.ToolTip = "";
            this.closeButton.UseVisualStyleBackColor = false;
            // 
            // runtimeCounter
            // 
            this.runtimeCounter.AboveSetPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.AboveWarningPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.runtimeCounter.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.runtimeCounter.BelowSetFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredMedium;
            this.runtimeCounter.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelInformationStrong;
            this.runtimeCounter.CounterHeight = 20;
            this.runtimeCounter.CounterY = 1;
            this.runtimeCounter.DecimalPlaces = 1;
            this.runtimeCounter.EnableThumbDragging = true;
            this.runtimeCounter.EnableWarningPoint = false;
            this.runtimeCounter.Exclusive = false;
            this.runtimeCounter.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.runtimeCounter.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.runtimeCounter, "runtimeCounter");
            this.runtimeCounter.Maximum = 100D;
            this.runtimeCounter.Minimum = 0D;
            this.runtimeCounter.Name = "runtimeCounter";
            this.runtimeCounter.Offline = false;
            this.runtimeCounter.SetPoint = 100D;
            this.runtimeCounter.ShowExtents = true;
            this.runtimeCounter.ShowMaximum = true;
            this.runtimeCounter.ShowSetPointLine = true;
            this.runtimeCounter.ShowTickMarks = false;
            this.runtimeCounter.ShowWarningPointLine = false;
            this.runtimeCounter.TabIndex = 2;
            this.runtimeCounter.Text = null;
            this.runtimeCounter.Unbounded = true;
            this.runtimeCounter.Units = "";
            this.runtimeCounter.Value = 0D;
            this.runtimeCounter.WarningPoint = 90D;
            // 
            // functionText
            // 
            this.functionText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredMedium;
            this.functionText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.functionText.DecimalPlaces = -1;
            this.functionText.Exclusive = false;
            this.functionText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.functionText.ForeColor = System.Drawing.Color.SlateGray;
            this.functionText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionText, "functionText");
            this.functionText.Name = "functionText";
            this.functionText.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.functionText.Offline = false;
            this.functionText.TabIndex = 1;
            this.functionText.WordWrap = false;
            // 
            // parmsPanel
            // 
            this.parmsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.parmsPanel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.parmsPanel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData12Strong;
            this.parmsPanel.Controls.Add(this.pressureInput);
            this.parmsPanel.Controls.Add(this.consoleLabel1);
            this.parmsPanel.Controls.Add(this.label10);
            this.parmsPanel.Controls.Add(this.pumpInput);
            this.parmsPanel.Controls.Add(this.label11);
            this.parmsPanel.Controls.Add(this.pressureInputUnits);
            this.parmsPanel.Exclusive = false;
            this.parmsPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.parmsPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.parmsPanel, "parmsPanel");
            this.parmsPanel.Name = "parmsPanel";
            this.parmsPanel.Offline = false;
            this.parmsPanel.RoundedCorners = true;
            this.parmsPanel.TabIndex = 7;
            // 
            // pressureInput
            // 
            this.pressureInput.BackColor = System.Drawing.Color.White;
            this.pressureInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureInput.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.RaisedStrong;
            this.pressureInput.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11Strong;
            this.pressureInput.DecimalPlaces = 0;
            this.pressureInput.Exclusive = false;
            this.pressureInput.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pressureInput.ForeColor = System.Drawing.Color.Navy;
            this.pressureInput.HasError = false;
            this.pressureInput.InitializationType = Talrelor.ACQUITY.ConsoleTextBox.InitializationTypeEnum.DirectText;
            this.pressureInput.InvariantText = "0";
            resources.ApplyResources(this.pressureInput, "pressureInput");
            this.pressureInput.Maximum = 14000F;
            this.pressureInput.Minimum = 3000F;
            this.pressureInput.Name = "pressureInput";
            this.pressureInput.OffIsZero = false;
            this.pressureInput.Offline = false;
            this.pressureInput.TabIndex = 4;
            this.pressureInput.ToolTip = null;
            this.pressureInput.ValidationElement = "";
            this.pressureInput.ValidationSchema = "";
            this.pressureInput.ValidationXPath = null;
            this.pressureInput.Value = 0F;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label11.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.label11.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.label11.DecimalPlaces = -1;
            this.label11.Exclusive = false;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.SlateGray;
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.label11.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.label11.Offline = false;
            this.label11.TabIndex = 3;
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label11.WordWrap = false;
            // 
            // pressureInputUnits
            // 
            this.pressureInputUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureInputUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.pressureInputUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderSmall;
            this.pressureInputUnits.DecimalPlaces = -1;
            this.pressureInputUnits.Exclusive = false;
            this.pressureInputUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pressureInputUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.pressureInputUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pressureInputUnits, "pressureInputUnits");
            this.pressureInputUnits.Name = "pressureInputUnits";
            this.pressureInputUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.pressureInputUnits.Offline = false;
            this.pressureInputUnits.TabIndex = 5;
            this.pressureInputUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.pressureInputUnits.WordWrap = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label10.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.label10.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderTiny;
            this.label10.DecimalPlaces = -1;
            this.label10.Exclusive = false;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.SlateGray;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.label10.Offline = false;
            this.label10.TabIndex = 0;
            this.label10.WordWrap = false;
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel1.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 1;
            this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.consoleLabel1.WordWrap = false;
            // 
            // resultsPanel
            // 
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.Controls.Add(this.printButton);
            this.resultsPanel.Controls.Add(this.groupBox2);
            this.resultsPanel.Controls.Add(this.consoleLabel2);
            this.resultsPanel.Controls.Add(this.groupBox3);
            this.resultsPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.resultsPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.resultsPanel, "resultsPanel");
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.TabIndex = 8;
            // 
            // printButton
            // 
            this.printButton.BackColor = System.Drawing.Color.GreenYellow;
            this.printButton.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Transparent;
            this.printButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TabActive;
            this.printButton.Enabled = false;
            this.printButton.Exclusive = false;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.printButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.printButton.ForeColor = System.Drawing.Color.Black;
            this.printButton.HasError = false;
            this.printButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.printButton, "printButton");
            this.printButton.Name = "printButton";
            this.printButton.Offline = false;
            this.printButton.TabIndex = 0;
            this.printButton.ToolTip = "";
            this.printButton.UseVisualStyleBackColor = false;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.groupBox2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.groupBox2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.groupBox2.Controls.Add(this.priDiagnosis);
            this.groupBox2.Controls.Add(this.consoleLabel4);
            this.groupBox2.Controls.Add(this.priDecayRate);
            this.groupBox2.Controls.Add(this.priDecayRateUnits);
            this.groupBox2.Controls.Add(this.consoleLabel6);
            this.groupBox2.Controls.Add(this.priLeakRate);
            this.groupBox2.Controls.Add(this.consoleLabel8);
            this.groupBox2.Controls.Add(this.consoleLabel7);
            this.groupBox2.Controls.Add(this.priPctOfStroke);
            this.groupBox2.Controls.Add(this.consoleLabel10);
            this.groupBox2.Controls.Add(this.consoleLabel11);
            this.groupBox2.Controls.Add(this.priFinalPressure);
            this.groupBox2.Controls.Add(this.priFinalPressureUnits);
            this.groupBox2.Exclusive = false;
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.ForeColor = System.Drawing.Color.SlateGray;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Offline = false;
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.ToolTip = "";
            // 
            // priDecayRateUnits
            // 
            this.priDecayRateUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priDecayRateUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.priDecayRateUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderSmall;
            this.priDecayRateUnits.DecimalPlaces = -1;
            this.priDecayRateUnits.Exclusive = false;
            this.priDecayRateUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.priDecayRateUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.priDecayRateUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priDecayRateUnits, "priDecayRateUnits");
            this.priDecayRateUnits.Name = "priDecayRateUnits";
            this.priDecayRateUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priDecayRateUnits.Offline = false;
            this.priDecayRateUnits.TabIndex = 8;
            this.priDecayRateUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.priDecayRateUnits.WordWrap = false;
            // 
            // priFinalPressureUnits
            // 
            this.priFinalPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priFinalPressureUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.priFinalPressureUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderSmall;
            this.priFinalPressureUnits.DecimalPlaces = -1;
            this.priFinalPressureUnits.Exclusive = false;
            this.priFinalPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.priFinalPressureUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.priFinalPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priFinalPressureUnits, "priFinalPressureUnits");
            this.priFinalPressureUnits.Name = "priFinalPressureUnits";
            this.priFinalPressureUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priFinalPressureUnits.Offline = false;
            this.priFinalPressureUnits.TabIndex = 8;
            this.priFinalPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.priFinalPressureUnits.WordWrap = false;
            // 
            // priDiagnosis
            // 
            this.priDiagnosis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priDiagnosis.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.priDiagnosis.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.priDiagnosis.DecimalPlaces = -1;
            this.priDiagnosis.Exclusive = false;
            this.priDiagnosis.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.priDiagnosis.ForeColor = System.Drawing.Color.Navy;
            this.priDiagnosis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priDiagnosis, "priDiagnosis");
            this.priDiagnosis.Name = "priDiagnosis";
            this.priDiagnosis.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priDiagnosis.Offline = false;
            this.priDiagnosis.TabIndex = 8;
            this.priDiagnosis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.priDiagnosis.WordWrap = true;
            // 
            // consoleLabel4
            // 
            this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel4.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel4.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.consoleLabel4.DecimalPlaces = -1;
            this.consoleLabel4.Exclusive = false;
            this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel4.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
            this.consoleLabel4.Name = "consoleLabel4";
            this.consoleLabel4.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel4.Offline = false;
            this.consoleLabel4.TabIndex = 8;
            this.consoleLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel4.WordWrap = false;
            // 
            // priDecayRate
            // 
            this.priDecayRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priDecayRate.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.priDecayRate.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.priDecayRate.DecimalPlaces = -1;
            this.priDecayRate.Exclusive = false;
            this.priDecayRate.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.priDecayRate.ForeColor = System.Drawing.Color.Navy;
            this.priDecayRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priDecayRate, "priDecayRate");
            this.priDecayRate.Name = "priDecayRate";
            this.priDecayRate.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priDecayRate.Offline = false;
            this.priDecayRate.TabIndex = 8;
            this.priDecayRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.priDecayRate.WordWrap = false;
            // 
            // consoleLabel6
            // 
            this.consoleLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel6.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel6.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.consoleLabel6.DecimalPlaces = -1;
            this.consoleLabel6.Exclusive = false;
            this.consoleLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel6.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel6, "consoleLabel6");
            this.consoleLabel6.Name = "consoleLabel6";
            this.consoleLabel6.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel6.Offline = false;
            this.consoleLabel6.TabIndex = 8;
            this.consoleLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel6.WordWrap = false;
            // 
            // priLeakRate
            // 
            this.priLeakRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priLeakRate.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.priLeakRate.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.priLeakRate.DecimalPlaces = -1;
            this.priLeakRate.Exclusive = false;
            this.priLeakRate.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.priLeakRate.ForeColor = System.Drawing.Color.Navy;
            this.priLeakRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priLeakRate, "priLeakRate");
            this.priLeakRate.Name = "priLeakRate";
            this.priLeakRate.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priLeakRate.Offline = false;
            this.priLeakRate.TabIndex = 8;
            this.priLeakRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.priLeakRate.WordWrap = false;
            // 
            // consoleLabel8
            // 
            this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel8.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel8.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderSmall;
            this.consoleLabel8.DecimalPlaces = -1;
            this.consoleLabel8.Exclusive = false;
            this.consoleLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel8.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
            this.consoleLabel8.Name = "consoleLabel8";
            this.consoleLabel8.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel8.Offline = false;
            this.consoleLabel8.TabIndex = 8;
            this.consoleLabel8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel8.WordWrap = false;
            // 
            // consoleLabel7
            // 
            this.consoleLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel7.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel7.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderSmall;
            this.consoleLabel7.DecimalPlaces = -1;
            this.consoleLabel7.Exclusive = false;
            this.consoleLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel7.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel7, "consoleLabel7");
            this.consoleLabel7.Name = "consoleLabel7";
            this.consoleLabel7.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel7.Offline = false;
            this.consoleLabel7.TabIndex = 8;
            this.consoleLabel7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel7.WordWrap = false;
            // 
            // priPctOfStroke
            // 
            this.priPctOfStroke.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priPctOfStroke.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.priPctOfStroke.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.priPctOfStroke.DecimalPlaces = -1;
            this.priPctOfStroke.Exclusive = false;
            this.priPctOfStroke.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.priPctOfStroke.ForeColor = System.Drawing.Color.Navy;
            this.priPctOfStroke.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priPctOfStroke, "priPctOfStroke");
            this.priPctOfStroke.Name = "priPctOfStroke";
            this.priPctOfStroke.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priPctOfStroke.Offline = false;
            this.priPctOfStroke.TabIndex = 8;
            this.priPctOfStroke.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.priPctOfStroke.WordWrap = false;
            // 
            // consoleLabel10
            // 
            this.consoleLabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel10.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel10.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.consoleLabel10.DecimalPlaces = -1;
            this.consoleLabel10.Exclusive = false;
            this.consoleLabel10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel10.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel10, "consoleLabel10");
            this.consoleLabel10.Name = "consoleLabel10";
            this.consoleLabel10.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel10.Offline = false;
            this.consoleLabel10.TabIndex = 8;
            this.consoleLabel10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel10.WordWrap = false;
            // 
            // consoleLabel11
            // 
            this.consoleLabel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel11.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel11.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.consoleLabel11.DecimalPlaces = -1;
            this.consoleLabel11.Exclusive = false;
            this.consoleLabel11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel11.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel11, "consoleLabel11");
            this.consoleLabel11.Name = "consoleLabel11";
            this.consoleLabel11.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel11.Offline = false;
            this.consoleLabel11.TabIndex = 8;
            this.consoleLabel11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel11.WordWrap = false;
            // 
            // priFinalPressure
            // 
            this.priFinalPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priFinalPressure.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.priFinalPressure.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.priFinalPressure.DecimalPlaces = -1;
            this.priFinalPressure.Exclusive = false;
            this.priFinalPressure.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.priFinalPressure.ForeColor = System.Drawing.Color.Navy;
            this.priFinalPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priFinalPressure, "priFinalPressure");
            this.priFinalPressure.Name = "priFinalPressure";
            this.priFinalPressure.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priFinalPressure.Offline = false;
            this.priFinalPressure.TabIndex = 8;
            this.priFinalPressure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.priFinalPressure.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderTiny;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.groupBox3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.groupBox3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.groupBox3.Controls.Add(this.accDiagnosis);
            this.groupBox3.Controls.Add(this.consoleLabel14);
            this.groupBox3.Controls.Add(this.accDecayRate);
            this.groupBox3.Controls.Add(this.accDecayRateUnits);
            this.groupBox3.Controls.Add(this.consoleLabel17);
            this.groupBox3.Controls.Add(this.accLeakRate);
            this.groupBox3.Controls.Add(this.consoleLabel19);
            this.groupBox3.Controls.Add(this.consoleLabel20);
            this.groupBox3.Controls.Add(this.accPctOfStroke);
            this.groupBox3.Controls.Add(this.consoleLabel22);
            this.groupBox3.Controls.Add(this.consoleLabel23);
            this.groupBox3.Controls.Add(this.accFinalPressure);
            this.groupBox3.Controls.Add(this.accFinalPressureUnits);
            this.groupBox3.Exclusive = false;
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox3.ForeColor = System.Drawing.Color.SlateGray;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Offline = false;
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.ToolTip = "";
            // 
            // accDecayRateUnits
            // 
            this.accDecayRateUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accDecayRateUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.accDecayRateUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderSmall;
            this.accDecayRateUnits.DecimalPlaces = -1;
            this.accDecayRateUnits.Exclusive = false;
            this.accDecayRateUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.accDecayRateUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.accDecayRateUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accDecayRateUnits, "accDecayRateUnits");
            this.accDecayRateUnits.Name = "accDecayRateUnits";
            this.accDecayRateUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accDecayRateUnits.Offline = false;
            this.accDecayRateUnits.TabIndex = 22;
            this.accDecayRateUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.accDecayRateUnits.WordWrap = false;
            // 
            // accFinalPressureUnits
            // 
            this.accFinalPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accFinalPressureUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.accFinalPressureUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderSmall;
            this.accFinalPressureUnits.DecimalPlaces = -1;
            this.accFinalPressureUnits.Exclusive = false;
            this.accFinalPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.accFinalPressureUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.accFinalPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accFinalPressureUnits, "accFinalPressureUnits");
            this.accFinalPressureUnits.Name = "accFinalPressureUnits";
            this.accFinalPressureUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accFinalPressureUnits.Offline = false;
            this.accFinalPressureUnits.TabIndex = 13;
            this.accFinalPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.accFinalPressureUnits.WordWrap = false;
            // 
            // accDiagnosis
            // 
            this.accDiagnosis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accDiagnosis.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.accDiagnosis.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.accDiagnosis.DecimalPlaces = -1;
            this.accDiagnosis.Exclusive = false;
            this.accDiagnosis.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.accDiagnosis.ForeColor = System.Drawing.Color.Navy;
            this.accDiagnosis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accDiagnosis, "accDiagnosis");
            this.accDiagnosis.Name = "accDiagnosis";
            this.accDiagnosis.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accDiagnosis.Offline = false;
            this.accDiagnosis.TabIndex = 17;
            this.accDiagnosis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.accDiagnosis.WordWrap = true;
            // 
            // consoleLabel14
            // 
            this.consoleLabel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel14.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel14.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.consoleLabel14.DecimalPlaces = -1;
            this.consoleLabel14.Exclusive = false;
            this.consoleLabel14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel14.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel14, "consoleLabel14");
            this.consoleLabel14.Name = "consoleLabel14";
            this.consoleLabel14.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel14.Offline = false;
            this.consoleLabel14.TabIndex = 16;
            this.consoleLabel14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel14.WordWrap = false;
            // 
            // accDecayRate
            // 
            this.accDecayRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accDecayRate.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.accDecayRate.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.accDecayRate.DecimalPlaces = -1;
            this.accDecayRate.Exclusive = false;
            this.accDecayRate.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.accDecayRate.ForeColor = System.Drawing.Color.Navy;
            this.accDecayRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accDecayRate, "accDecayRate");
            this.accDecayRate.Name = "accDecayRate";
            this.accDecayRate.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accDecayRate.Offline = false;
            this.accDecayRate.TabIndex = 19;
            this.accDecayRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.accDecayRate.WordWrap = false;
            // 
            // consoleLabel17
            // 
            this.consoleLabel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel17.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel17.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.consoleLabel17.DecimalPlaces = -1;
            this.consoleLabel17.Exclusive = false;
            this.consoleLabel17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel17.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel17, "consoleLabel17");
            this.consoleLabel17.Name = "consoleLabel17";
            this.consoleLabel17.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel17.Offline = false;
            this.consoleLabel17.TabIndex = 21;
            this.consoleLabel17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel17.WordWrap = false;
            // 
            // accLeakRate
            // 
            this.accLeakRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accLeakRate.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.accLeakRate.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.accLeakRate.DecimalPlaces = -1;
            this.accLeakRate.Exclusive = false;
            this.accLeakRate.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.accLeakRate.ForeColor = System.Drawing.Color.Navy;
            this.accLeakRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accLeakRate, "accLeakRate");
            this.accLeakRate.Name = "accLeakRate";
            this.accLeakRate.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accLeakRate.Offline = false;
            this.accLeakRate.TabIndex = 20;
            this.accLeakRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.accLeakRate.WordWrap = false;
            // 
            // consoleLabel19
            // 
            this.consoleLabel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel19.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel19.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderSmall;
            this.consoleLabel19.DecimalPlaces = -1;
            this.consoleLabel19.Exclusive = false;
            this.consoleLabel19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel19.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel19, "consoleLabel19");
            this.consoleLabel19.Name = "consoleLabel19";
            this.consoleLabel19.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel19.Offline = false;
            this.consoleLabel19.TabIndex = 11;
            this.consoleLabel19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel19.WordWrap = false;
            // 
            // consoleLabel20
            // 
            this.consoleLabel20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel20.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel20.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LabelDialogHeaderSmall;
            this.consoleLabel20.DecimalPlaces = -1;
            this.consoleLabel20.Exclusive = false;
            this.consoleLabel20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel20.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel20, "consoleLabel20");
            this.consoleLabel20.Name = "consoleLabel20";
            this.consoleLabel20.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel20.Offline = false;
            this.consoleLabel20.TabIndex = 10;
            this.consoleLabel20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel20.WordWrap = false;
            // 
            // accPctOfStroke
            // 
            this.accPctOfStroke.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accPctOfStroke.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.accPctOfStroke.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.accPctOfStroke.DecimalPlaces = -1;
            this.accPctOfStroke.Exclusive = false;
            this.accPctOfStroke.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.accPctOfStroke.ForeColor = System.Drawing.Color.Navy;
            this.accPctOfStroke.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accPctOfStroke, "accPctOfStroke");
            this.accPctOfStroke.Name = "accPctOfStroke";
            this.accPctOfStroke.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accPctOfStroke.Offline = false;
            this.accPctOfStroke.TabIndex = 9;
            this.accPctOfStroke.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.accPctOfStroke.WordWrap = false;
            // 
            // consoleLabel22
            // 
            this.consoleLabel22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel22.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel22.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.consoleLabel22.DecimalPlaces = -1;
            this.consoleLabel22.Exclusive = false;
            this.consoleLabel22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel22.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel22, "consoleLabel22");
            this.consoleLabel22.Name = "consoleLabel22";
            this.consoleLabel22.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel22.Offline = false;
            this.consoleLabel22.TabIndex = 12;
            this.consoleLabel22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel22.WordWrap = false;
            // 
            // consoleLabel23
            // 
            this.consoleLabel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel23.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.consoleLabel23.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentData11;
            this.consoleLabel23.DecimalPlaces = -1;
            this.consoleLabel23.Exclusive = false;
            this.consoleLabel23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel23.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel23, "consoleLabel23");
            this.consoleLabel23.Name = "consoleLabel23";
            this.consoleLabel23.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.consoleLabel23.Offline = false;
            this.consoleLabel23.TabIndex = 15;
            this.consoleLabel23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel23.WordWrap = false;
            // 
            // accFinalPressure
            // 
            this.accFinalPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accFinalPressure.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredStrong;
            this.accFinalPressure.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.accFinalPressure.DecimalPlaces = -1;
            this.accFinalPressure.Exclusive = false;
            this.accFinalPressure.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.accFinalPressure.ForeColor = System.Drawing.Color.Navy;
            this.accFinalPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accFinalPressure, "accFinalPressure");
            this.accFinalPressure.Name = "accFinalPressure";
            this.accFinalPressure.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accFinalPressure.Offline = false;
            this.accFinalPressure.TabIndex = 14;
            this.accFinalPressure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.accFinalPressure.WordWrap = false;
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.LoweredMedium;
            this.functionState.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentFieldSmallStrong;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 0;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // resultsButton
            // 
            this.resultsButton.BackColor = System.Drawing.Color.GreenYellow;
            this.resultsButton.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Transparent;
            this.resultsButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TabActive;
            this.resultsButton.Exclusive = false;
            this.resultsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.resultsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.resultsButton.ForeColor = System.Drawing.Color.Black;
            this.resultsButton.HasError = false;
            this.resultsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.resultsButton, "resultsButton");
            this.resultsButton.Name = "resultsButton";
            this.resultsButton.Offline = false;
            this.resultsButton.TabIndex = 3;
            this.resultsButton.ToolTip = "";
            this.resultsButton.UseVisualStyleBackColor = false;
            // 
            // BSMStaticDecayTest
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.resultsButton);
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.parmsPanel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.runtimeCounter);
            this.Controls.Add(this.functionText);
            this.Controls.Add(this.startStopButton);
            this.Name = "BSMStaticDecayTest";
            this.Deactivate += new System.EventHandler(this.BSMStaticDecayTest_Deactivate);
            this.Activated += new System.EventHandler(this.BSMStaticDecayTest_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.functionText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parmsPanel)).EndInit();
            this.parmsPanel.ResumeLayout(false);
            this.parmsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressureInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureInputUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.priDecayRateUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priFinalPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priDiagnosis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priDecayRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priLeakRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priPctOfStroke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priFinalPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accDecayRateUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accFinalPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDiagnosis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDecayRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accLeakRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPctOfStroke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accFinalPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Overrides
		protected override void Dispose( bool disposing )
		{
			try {
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			}
			catch(Exception) {}
		}

		/// <summary>
		/// Blanks all ten result labels; xmlResult keeps its old value, and Start is what disables
		/// printing for the next run.
		/// </summary>
		protected override void ClearResults()
		{
			this.accDecayRate.Text = "";
			this.accDiagnosis.Text = "";
			this.accFinalPressure.Text = "";
			this.accLeakRate.Text = "";
			this.accPctOfStroke.Text = "";
			this.priDecayRate.Text = "";
			this.priDiagnosis.Text = "";
			this.priFinalPressure.Text = "";
			this.priLeakRate.Text = "";
			this.priPctOfStroke.Text = "";
		}

		/// <summary>
		/// Results are always reported as XML, so the XML text comes straight from the remote call.
		/// </summary>
		protected override void GetResults(out string resultsXml, out bool xmlResults) {
			this.iRemoteBSM.GetStaticDecayTestResults(out resultsXml);
			xmlResults = true;
		}

		/// <summary>
		/// Returns the remote call's success flag, after disabling printing so stale results cannot
		/// be printed during the new run.
		/// </summary>
		protected override bool Start() {
			this.printButton.Enabled = false;
			ServerLibEnum.VHPRmtCmdPumpEnum pump = ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpA;
			if (this.pumpInput.SelectedIndex == 1) pump = ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB;

			// Reverses the display conversion so the instrument receives pressure in its own
			// units.
			double targetPressure = pressureInput.Value/Globals.PressureConversionFactor;
			var maintBSM = BSMGlobals.Compat(iRemoteBSM.Name);
			return maintBSM.PerformStaticDecayTest((float)targetPressure, 0.0f, pump);
		}
		protected override void InstrumentAbort() {
			this.iRemoteBSM.AbortPump();
		}

		/// <summary>
		/// Any missing element makes the indexer return null and the InnerText access throw. Decay
		/// rates and final pressures pass through LocalizePressure, while leak rates and stroke
		/// percentages are shown as received.
		/// </summary>
		protected override void DisplayResults(System.Xml.XmlNode resultsRoot) {
			// Kept so printButton_Click can print these exact results later.
			this.xmlResult = resultsRoot.OuterXml;
			this.accDecayRate.Text = Globals.LocalizePressure(resultsRoot["AccDecayRatePSIpMIN"].InnerText);
			this.accDiagnosis.TruncatedText = resultsRoot["AccDiagnosis"].InnerText;
			this.accFinalPressure.Text = Globals.LocalizePressure(resultsRoot["AccFinalPressure"].InnerText);
			this.accLeakRate.Text = resultsRoot["AccInferredLeakRateUlPerMin"].InnerText;
			this.accPctOfStroke.Text = resultsRoot["AccPctOfStroke"].InnerText;
			this.priDecayRate.Text = Globals.LocalizePressure(resultsRoot["PriDecayRatePSIpMIN"].InnerText);
			this.priDiagnosis.TruncatedText = resultsRoot["PriDiagnosis"].InnerText;
			this.priFinalPressure.Text = Globals.LocalizePressure(resultsRoot["PriFinalPressure"].InnerText);
			this.priLeakRate.Text = resultsRoot["PriInferredLeakRateUlPerMin"].InnerText;
			this.priPctOfStroke.Text = resultsRoot["PriPctOfStroke"].InnerText;
			this.printButton.Enabled = true;
		}

		/// <summary>
		/// Each call queues a single snapshot of the pump status XML.
		/// </summary>
		protected override Queue GetStatusAndData() {
			Queue q = new Queue();
			q.Enqueue(this.iRemoteBSM.PumpStatusXml);
			return q;
		}

		/// <summary>
		/// Locks the pump and pressure inputs while a test runs, so the shown parameters match the
		/// running test; OnDiagStopped unlocks them.
		/// </summary>
		protected override void OnDiagStarted() {
			this.pumpInput.Enabled = false;
			this.pressureInput.Enabled = false;
		}
		protected override void OnDiagStopped() {
			this.pumpInput.Enabled = true;
			this.pressureInput.Enabled = true;
		}

		/// <summary>
		/// Reveals the results panel by invoking the base results-button handler, but only when it
		/// is not already shown.
		/// </summary>
		protected override void OnDiagResultsAvailable() {
			if (this.bShowResults == false) base.resultsButton_Click(this, new EventArgs());
		}
		#endregion
		#region Event Handlers

		private void BSMStaticDecayTest_Activated(object sender, System.EventArgs e) {
			F1HelpFilter.GetHelpID(ref this.filename, ref this.keyword);
			// Saves the previous help ID first, then points F1 at this dialog's topic.
			F1HelpFilter.SetHelpID(this, null, "Getting_Started_with_the_Acquity_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");
		}

		private void BSMStaticDecayTest_Deactivate(object sender, System.EventArgs e) {
			F1HelpFilter.SetPreviousHelpID(this.filename, this.keyword);		
		}

		private void startStopButton_Click(object sender, System.EventArgs e) {
		}

		private void printButton_Click(object sender, System.EventArgs e) {
			string strText = BSMStaticDecayTest.XmlToText(
				this.pumptype, this.xmlResult);
			base.Print(strText);
		}

		/// <summary>
		/// Builds the printable report: a title, a pump A or B heading taken from ResultsPumpA,
		/// then the accumulator section followed by the primary section. In each section an empty
		/// diagnosis prints the HeadPassed text, and otherwise the diagnosis is indented eight
		/// spaces.
		/// </summary>
		public static string XmlToText(int pumptype, string xmlIn) {
			try {
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xmlIn);
				XmlNode root = doc.DocumentElement;

				StringBuilder text = new StringBuilder();
				if (pumptype == 0) text.AppendFormat(Resources.GetString("Diagnostic_ResultTitle"), STATICDECAYTEST);
				else text.AppendFormat(Resources.GetString("Diagnostic_ResultTitleASM"), STATICDECAYTEST);
				if (Convert.ToBoolean(root["ResultsPumpA"].InnerText))
					text.Append(Resources.GetString("BSMStaticDecayTest_PumpAResultHeading"));
				else text.Append(Resources.GetString("BSMStaticDecayTest_PumpBResultHeading"));
				text.Append(Resources.GetString("BSMStaticDecayTest_Accumulator"));
				if (root["AccDiagnosis"].InnerText == "")
					text.Append(Resources.GetString("BSMStaticDecayTest_HeadPassed"));
				else text.AppendFormat("        {0}\r\n", root["AccDiagnosis"].InnerText);
				// The decay rate and final pressure are localized and given pressure units, while
				// the leak rate and stroke percentage are printed as received.
				text.AppendFormat(Resources.GetString("BSMStaticDecayTest_DecayRate"), Globals.LocalizePressure(root["AccDecayRatePSIpMIN"].InnerText),
					Globals.PressureUnits);
				text.AppendFormat(Resources.GetString("BSMStaticDecayTest_LeakRate"), root["AccInferredLeakRateUlPerMin"].InnerText);
				text.AppendFormat(Resources.GetString("BSMStaticDecayTest_PercentOfStroke"), root["AccPctOfStroke"].InnerText);
				text.AppendFormat(Resources.GetString("BSMStaticDecayTest_FinalPressure"), Globals.LocalizePressure(root["AccFinalPressure"].InnerText),
					Globals.PressureUnits);
				text.Append(Resources.GetString("BSMStaticDecayTest_Primary"));
				if (root["PriDiagnosis"].InnerText == "")
					text.Append(Resources.GetString("BSMStaticDecayTest_HeadPassed"));
				else text.AppendFormat("        {0}\r\n", root["PriDiagnosis"].InnerText);
				text.AppendFormat(Resources.GetString("BSMStaticDecayTest_DecayRate"), Globals.LocalizePressure(root["PriDecayRatePSIpMIN"].InnerText),
					Globals.PressureUnits);
				text.AppendFormat(Resources.GetString("BSMStaticDecayTest_LeakRate"), root["PriInferredLeakRateUlPerMin"].InnerText);
				text.AppendFormat(Resources.GetString("BSMStaticDecayTest_PercentOfStroke"), root["PriPctOfStroke"].InnerText);
				text.AppendFormat(Resources.GetString("BSMStaticDecayTest_FinalPressure"), Globals.LocalizePressure(root["PriFinalPressure"].InnerText),
					Globals.PressureUnits);
				return text.ToString();
			}
			catch (System.Exception ex) {
				TraceLog.WriteException(ex);
			}
			// Reached only after an exception is logged, so the printout falls back to the raw XML
			// string.
			return xmlIn;
		}
		#endregion
	}
}
