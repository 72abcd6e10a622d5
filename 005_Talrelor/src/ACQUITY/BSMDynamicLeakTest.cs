/*
 * Runs a dynamic leak test on pump head A or B through an IRemoteBSM connection and shows separate
 * accumulator and primary results in a Windows Forms dialog. The two-argument constructor hands
 * its buttons, labels and counter to DiagDialogBaseClass properties, and the protected overrides
 * supply each step: Start launches the test, GetStatusAndData returns pump status XML, GetResults
 * fetches the results XML and DisplayResults fills the labels. DisplayResults also keeps the raw
 * results XML in xmlResult, which printing later formats through the static XmlToText. The
 * pressure box shows values in display units, and Start divides by
 * Globals.PressureConversionFactor before sending them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Runtime.InteropServices;
using Talrelor.ACQUITY.Remote;
using static Talrelor.ACQUITY.Remote.ServerLibEnum;
using Talrelor.ACQUITY.Utilities;
using Talrelor.ACQUITY.PlotControl;
using Talrelor.ACQUITY.PlotControl.Format;
using Talrelor.Controls;
using Talrelor.ACQUITY.CounterControl;
using Talrelor.ACQUITY.CommonForms.PrintFunctions;

namespace Talrelor.ACQUITY
{
	[ComVisible(false)]
	public class BSMDynamicLeakTest : DiagDialogBaseClass
	{
		private string filename;
        private string keyword;
        private ConsoleDropdown pumpInput;
        private ConsoleButton startStopButton;
        private Talrelor.Controls.CounterControl runtimeCounter;
        private ConsoleLabel label10;
        private ConsoleLabel consoleLabel1;
        private ConsoleButton closeButton;
        private ConsolePanel parmsPanel;
        private System.Windows.Forms.Panel resultsPanel;
        private ConsoleLabel consoleLabel2;
        private ConsoleGroupBox groupBox2;
        private ConsoleGroupBox groupBox3;
        private ConsoleLabel priDiagnosis;
        private ConsoleLabel consoleLabel6;
        private ConsoleLabel consoleLabel8;
        private ConsoleLabel consoleLabel7;
        private ConsoleLabel priPctOfStroke;
        private ConsoleLabel consoleLabel10;
        private ConsoleLabel consoleLabel11;
        private ConsoleLabel accDiagnosis;
        private ConsoleLabel consoleLabel17;
        private ConsoleLabel consoleLabel19;
        private ConsoleLabel consoleLabel20;
        private ConsoleLabel accPctOfStroke;
        private ConsoleLabel consoleLabel22;
        private ConsoleLabel consoleLabel23;
        private ConsoleLabel accHighestPressure;
        private ConsoleLabel label11;
        private ConsoleTextBox pressureInput;
        private ConsoleLabel functionText;
        private ConsoleButton resultsButton;
        private ConsoleLabel functionState;
        private ConsoleButton printButton;
        private ConsoleLabel pressureInputUnits;
        private ConsoleLabel priHighestPressureUnits;
        private ConsoleLabel accHighestPressureUnits;
        private ConsoleLabel priHighestPressure;
        private ConsoleLabel priLeakRateNLpMIN;
        private ConsoleLabel accLeakRateNLpMIN;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Assigned only by the two-argument constructor; each override that talks to the
        /// instrument dereferences it, so the parameterless constructor leaves those overrides
        /// without a connection.
        /// </summary>
        private IRemoteBSM  iRemoteBSM = null;
        /// <summary>
        /// Outer XML of the last results shown; null until DisplayResults runs, which is also when
        /// the print button first becomes enabled.
        /// </summary>
        private string		xmlResult;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        /// <summary>
        /// Used as the logged function name, the displayed function name and the title argument of
        /// the printed report.
        /// </summary>
        public static string DYNAMICLEAKTEST = Resources.GetString("BSMDynamicLeakTest_Title");
        /// <summary>
        /// Passed to XmlToText, where 0 selects the standard result title and any other value
        /// selects the ASM title.
        /// </summary>
        int pumptype;

		#region Constructors
		
        public BSMDynamicLeakTest()
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }
        
        public BSMDynamicLeakTest(IRemoteBSM iRemote, int type)
        {
            // Any exception during setup is swallowed without logging, so a failure partway
            // through leaves the remaining controls at their designer values.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                
                InitializeComponent();

                runtimeCounter.Units = Resources.GetString("Units_Minutes");

                iRemoteBSM = iRemote;
                pumptype = type;
                // Index 0 is item "A", so pump A is preselected.
                pumpInput.SelectedIndex = 0;

                // Registers this dialog's controls with the base class so its shared start, stop
                // and results handling can drive them.
                StartStopButton = startStopButton;
                CloseButton = closeButton;
                FunctionStateLabel = functionState;
                RuntimeCounter = runtimeCounter;
                BottomControl = resultsPanel;
                ResultsButton = resultsButton;

                // Limits and default are read in instrument units and scaled below for display;
                // with a factor of 2 and a stored default of 5000, the box shows 10000.
                float iMin = Convert.ToSingle(Identity.Info().GetCustomFloat("MinPressure"));
                float iMax = Convert.ToSingle(Identity.Info().GetCustomFloat("MaxPressure"));
                float iDefault = Convert.ToSingle(Identity.Info().GetCustomFloat("DefaultPressure"));

                pressureInput.Maximum = iMax;
                pressureInputUnits.Text = Globals.PressureUnits;
                priHighestPressureUnits.Text = Globals.PressureUnits;
                accHighestPressureUnits.Text = Globals.PressureUnits;

                pressureInput.DecimalPlaces = Globals.PressurePrecision;
                pressureInput.Minimum = (float)(iMin * Globals.PressureConversionFactor);
                pressureInput.Maximum = (float)(iMax * Globals.PressureConversionFactor);
                pressureInput.Value = (float)(iDefault * Globals.PressureConversionFactor);

                InstrIdentifier = iRemoteBSM.PumpName;
                FunctionNameToLog = DYNAMICLEAKTEST;
                FunctionName = DYNAMICLEAKTEST;

            }
            catch (Exception)
            {
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSMDynamicLeakTest));
            this.pumpInput = new Talrelor.ACQUITY.ConsoleDropdown();
            this.startStopButton = new Talrelor.ACQUITY.ConsoleButton();
            this.closeButton = new Talrelor.ACQUITY.ConsoleButton();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.functionText = new Talrelor.ACQUITY.ConsoleLabel();
            this.parmsPanel = new Talrelor.ACQUITY.ConsolePanel();
            this.pressureInput = new Talrelor.ACQUITY.ConsoleTextBox();
            this.consoleLabel1 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label10 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label11 = new Talrelor.ACQUITY.ConsoleLabel();
            this.pressureInputUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.resultsPanel = new System.Windows.Forms.Panel();
            this.printButton = new Talrelor.ACQUITY.ConsoleButton();
            this.groupBox2 = new Talrelor.ACQUITY.ConsoleGroupBox();
            this.priDiagnosis = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel6 = new Talrelor.ACQUITY.ConsoleLabel();
            this.priLeakRateNLpMIN = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel8 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel7 = new Talrelor.ACQUITY.ConsoleLabel();
            this.priPctOfStroke = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel10 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel11 = new Talrelor.ACQUITY.ConsoleLabel();
            this.priHighestPressure = new Talrelor.ACQUITY.ConsoleLabel();
            this.priHighestPressureUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.ACQUITY.ConsoleLabel();
            this.groupBox3 = new Talrelor.ACQUITY.ConsoleGroupBox();
            this.accDiagnosis = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel17 = new Talrelor.ACQUITY.ConsoleLabel();
            this.accLeakRateNLpMIN = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel19 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel20 = new Talrelor.ACQUITY.ConsoleLabel();
            this.accPctOfStroke = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel22 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel23 = new Talrelor.ACQUITY.ConsoleLabel();
            this.accHighestPressure = new Talrelor.ACQUITY.ConsoleLabel();
            this.accHighestPressureUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.functionState = new Talrelor.ACQUITY.ConsoleLabel();
            this.resultsButton = new Talrelor.ACQUITY.ConsoleButton();
            this.localizationFilter1 = new global::Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.pumpInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parmsPanel)).BeginInit();
            this.parmsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressureInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureInputUnits)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.priDiagnosis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priLeakRateNLpMIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priPctOfStroke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priHighestPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priHighestPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accDiagnosis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accLeakRateNLpMIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPctOfStroke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accHighestPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accHighestPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pumpInput
            // 
            this.pumpInput.BackColor = System.Drawing.Color.White;
            this.pumpInput.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.pumpInput.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraSmallText;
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
            this.startStopButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.NormalText;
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
            this.closeButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.NormalText;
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
            this.runtimeCounter.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFill;
            this.runtimeCounter.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumSmallText;
            this.runtimeCounter.CounterHeight = 20;
            this.runtimeCounter.CounterY = 1;
            this.runtimeCounter.DecimalPlaces = 1;
            this.runtimeCounter.EnableThumbDragging = true;
            this.runtimeCounter.EnableWarningPoint = false;
            this.runtimeCounter.Exclusive = false;
            this.runtimeCounter.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.runtimeCounter.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.runtimeCounter, "runtimeCounter");
            this.runtimeCounter.Maximum = 100;
            this.runtimeCounter.Minimum = 0;
            this.runtimeCounter.Name = "runtimeCounter";
            this.runtimeCounter.Offline = false;
            this.runtimeCounter.SetPoint = 100;
            this.runtimeCounter.ShowExtents = true;
            this.runtimeCounter.ShowMaximum = true;
            this.runtimeCounter.ShowSetPointLine = true;
            this.runtimeCounter.ShowTickMarks = false;
            this.runtimeCounter.ShowWarningPointLine = false;
            this.runtimeCounter.TabIndex = 2;
            this.runtimeCounter.Text = null;
            this.runtimeCounter.Unbounded = true;
            this.runtimeCounter.Units = "";
            this.runtimeCounter.Value = ((double)(0));
            this.runtimeCounter.WarningPoint = 90;
            // 
            // functionText
            // 
            this.functionText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFill;
            this.functionText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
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
            this.parmsPanel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.parmsPanel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.NormalText;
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
            this.pressureInput.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.pressureInput.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraSmallText;
            this.pressureInput.DecimalPlaces = 0;
            this.pressureInput.Exclusive = false;
            this.pressureInput.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pressureInput.ForeColor = System.Drawing.Color.Navy;
            this.pressureInput.HasError = false;
            this.pressureInput.InitializationType = Talrelor.ACQUITY.ConsoleTextBox.InitializationTypeEnum.Auto;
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
            this.pressureInput.Value = ((float)(0));
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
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
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label10.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.label10.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldText;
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
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label11.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.label11.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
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
            this.pressureInputUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.pressureInputUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraSmallBoldLabel;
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
            this.printButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.NormalText;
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
            this.groupBox2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.groupBox2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
            this.groupBox2.Controls.Add(this.priDiagnosis);
            this.groupBox2.Controls.Add(this.consoleLabel6);
            this.groupBox2.Controls.Add(this.priLeakRateNLpMIN);
            this.groupBox2.Controls.Add(this.consoleLabel8);
            this.groupBox2.Controls.Add(this.consoleLabel7);
            this.groupBox2.Controls.Add(this.priPctOfStroke);
            this.groupBox2.Controls.Add(this.consoleLabel10);
            this.groupBox2.Controls.Add(this.consoleLabel11);
            this.groupBox2.Controls.Add(this.priHighestPressure);
            this.groupBox2.Controls.Add(this.priHighestPressureUnits);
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
            // priDiagnosis
            // 
            this.priDiagnosis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priDiagnosis.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.priDiagnosis.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldText;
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
            this.priDiagnosis.WordWrap = false;
            // 
            // consoleLabel6
            // 
            this.consoleLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel6.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel6.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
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
            // priLeakRateNLpMIN
            // 
            this.priLeakRateNLpMIN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priLeakRateNLpMIN.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.priLeakRateNLpMIN.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldText;
            this.priLeakRateNLpMIN.DecimalPlaces = -1;
            this.priLeakRateNLpMIN.Exclusive = false;
            this.priLeakRateNLpMIN.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.priLeakRateNLpMIN.ForeColor = System.Drawing.Color.Navy;
            this.priLeakRateNLpMIN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priLeakRateNLpMIN, "priLeakRateNLpMIN");
            this.priLeakRateNLpMIN.Name = "priLeakRateNLpMIN";
            this.priLeakRateNLpMIN.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priLeakRateNLpMIN.Offline = false;
            this.priLeakRateNLpMIN.TabIndex = 8;
            this.priLeakRateNLpMIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.priLeakRateNLpMIN.WordWrap = false;
            // 
            // consoleLabel8
            // 
            this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel8.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel8.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraSmallBoldLabel;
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
            this.consoleLabel7.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel7.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraSmallBoldLabel;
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
            this.priPctOfStroke.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.priPctOfStroke.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldText;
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
            this.consoleLabel10.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel10.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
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
            this.consoleLabel11.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel11.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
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
            // priHighestPressure
            // 
            this.priHighestPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priHighestPressure.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.priHighestPressure.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldText;
            this.priHighestPressure.DecimalPlaces = 0;
            this.priHighestPressure.Exclusive = false;
            this.priHighestPressure.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.priHighestPressure.ForeColor = System.Drawing.Color.Navy;
            this.priHighestPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priHighestPressure, "priHighestPressure");
            this.priHighestPressure.Name = "priHighestPressure";
            this.priHighestPressure.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priHighestPressure.Offline = false;
            this.priHighestPressure.TabIndex = 8;
            this.priHighestPressure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.priHighestPressure.WordWrap = false;
            // 
            // priHighestPressureUnits
            // 
            this.priHighestPressureUnits.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.priHighestPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.priHighestPressureUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.priHighestPressureUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraSmallBoldLabel;
            this.priHighestPressureUnits.DecimalPlaces = -1;
            this.priHighestPressureUnits.Enabled = false;
            this.priHighestPressureUnits.Exclusive = false;
            this.priHighestPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.priHighestPressureUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.priHighestPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.priHighestPressureUnits, "priHighestPressureUnits");
            this.priHighestPressureUnits.Name = "priHighestPressureUnits";
            this.priHighestPressureUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.priHighestPressureUnits.Offline = false;
            this.priHighestPressureUnits.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.priHighestPressureUnits.TabIndex = 0;
            this.priHighestPressureUnits.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SmallBoldText;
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
            this.groupBox3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.groupBox3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
            this.groupBox3.Controls.Add(this.accDiagnosis);
            this.groupBox3.Controls.Add(this.consoleLabel17);
            this.groupBox3.Controls.Add(this.accLeakRateNLpMIN);
            this.groupBox3.Controls.Add(this.consoleLabel19);
            this.groupBox3.Controls.Add(this.consoleLabel20);
            this.groupBox3.Controls.Add(this.accPctOfStroke);
            this.groupBox3.Controls.Add(this.consoleLabel22);
            this.groupBox3.Controls.Add(this.consoleLabel23);
            this.groupBox3.Controls.Add(this.accHighestPressure);
            this.groupBox3.Controls.Add(this.accHighestPressureUnits);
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
            // accDiagnosis
            // 
            this.accDiagnosis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accDiagnosis.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.accDiagnosis.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldText;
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
            this.accDiagnosis.WordWrap = false;
            // 
            // consoleLabel17
            // 
            this.consoleLabel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel17.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel17.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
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
            // accLeakRateNLpMIN
            // 
            this.accLeakRateNLpMIN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accLeakRateNLpMIN.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.accLeakRateNLpMIN.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldText;
            this.accLeakRateNLpMIN.DecimalPlaces = -1;
            this.accLeakRateNLpMIN.Exclusive = false;
            this.accLeakRateNLpMIN.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.accLeakRateNLpMIN.ForeColor = System.Drawing.Color.Navy;
            this.accLeakRateNLpMIN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accLeakRateNLpMIN, "accLeakRateNLpMIN");
            this.accLeakRateNLpMIN.Name = "accLeakRateNLpMIN";
            this.accLeakRateNLpMIN.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accLeakRateNLpMIN.Offline = false;
            this.accLeakRateNLpMIN.TabIndex = 20;
            this.accLeakRateNLpMIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.accLeakRateNLpMIN.WordWrap = false;
            // 
            // consoleLabel19
            // 
            this.consoleLabel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel19.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel19.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraSmallBoldLabel;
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
            this.consoleLabel20.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel20.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraSmallBoldLabel;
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
            this.accPctOfStroke.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.accPctOfStroke.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldText;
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
            this.consoleLabel22.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel22.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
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
            this.consoleLabel23.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.consoleLabel23.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.VerySmallBoldLabel;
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
            // accHighestPressure
            // 
            this.accHighestPressure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.accHighestPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accHighestPressure.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.accHighestPressure.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldText;
            this.accHighestPressure.DecimalPlaces = -1;
            this.accHighestPressure.Enabled = false;
            this.accHighestPressure.Exclusive = false;
            this.accHighestPressure.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.accHighestPressure.ForeColor = System.Drawing.Color.Navy;
            this.accHighestPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accHighestPressure, "accHighestPressure");
            this.accHighestPressure.Name = "accHighestPressure";
            this.accHighestPressure.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accHighestPressure.Offline = false;
            this.accHighestPressure.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.accHighestPressure.TabIndex = 0;
            this.accHighestPressure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.accHighestPressure.WordWrap = false;
            // 
            // accHighestPressureUnits
            // 
            this.accHighestPressureUnits.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.accHighestPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accHighestPressureUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFillNoBorder;
            this.accHighestPressureUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ExtraSmallBoldLabel;
            this.accHighestPressureUnits.DecimalPlaces = -1;
            this.accHighestPressureUnits.Enabled = false;
            this.accHighestPressureUnits.Exclusive = false;
            this.accHighestPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.accHighestPressureUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.accHighestPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accHighestPressureUnits, "accHighestPressureUnits");
            this.accHighestPressureUnits.Name = "accHighestPressureUnits";
            this.accHighestPressureUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.General;
            this.accHighestPressureUnits.Offline = false;
            this.accHighestPressureUnits.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.accHighestPressureUnits.TabIndex = 0;
            this.accHighestPressureUnits.WordWrap = false;
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackFill;
            this.functionState.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MediumBoldText;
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
            this.resultsButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.NormalText;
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
            // BSMDynamicLeakTest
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
            this.Name = "BSMDynamicLeakTest";
            this.Deactivate += new System.EventHandler(this.BSMDynamicLeakTest_Deactivate);
            this.Activated += new System.EventHandler(this.BSMDynamicLeakTest_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.pumpInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parmsPanel)).EndInit();
            this.parmsPanel.ResumeLayout(false);
            this.parmsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressureInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureInputUnits)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.priDiagnosis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priLeakRateNLpMIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priPctOfStroke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priHighestPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priHighestPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accDiagnosis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accLeakRateNLpMIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accPctOfStroke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accHighestPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accHighestPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
		}

        protected override void ClearResults()
        {
            // Blanks all eight result labels, both accumulator and primary, so a new run does not
            // show values from the previous one.
            accDiagnosis.Text = "";
            accHighestPressure.Text = "";
            accLeakRateNLpMIN.Text = "";
            accPctOfStroke.Text = "";

            priDiagnosis.Text = "";
            priHighestPressure.Text = "";
            priLeakRateNLpMIN.Text = "";
            priPctOfStroke.Text = "";
       }

        protected override void GetResults(out string resultsXml, out bool xmlResults)
        {
            // The results always come back as XML, so xmlResults is fixed to true.
            iRemoteBSM.GetDynamicLeakTestResults(out resultsXml);
            xmlResults = true;
        }

        protected override bool Start()
        {
            // Printing stays disabled until DisplayResults receives results from this run.
            printButton.Enabled = false;

            // Only index 1 selects pump B; any other index, including 0 or -1 for no selection,
            // falls back to pump A.
            VHPRmtCmdPumpEnum p = VHPRmtCmdPumpEnum.VHPPumpA;
            if (pumpInput.SelectedIndex == 1)
                p = VHPRmtCmdPumpEnum.VHPPumpB;
            // Converts the shown value back to instrument units; a shown 10000 with a factor of 2
            // sends 5000.
            double pressure = pressureInput.Value / Globals.PressureConversionFactor;

            // The remaining arguments are fixed at 0 and false, and the return value of
            // PerformDynamicLeakTest is passed straight back as this method's result.
            return BSMGlobals.Compat(iRemoteBSM.Name).PerformDynamicLeakTest(p, (float)pressure, 0, false, false, 0);
        }
                 
        protected override void InstrumentAbort() { iRemoteBSM.AbortPump(); }

        protected override void DisplayResults(XmlNode resultsRoot)
        {
            // Kept so printButton_Click can rebuild the report later without another instrument
            // call.
            xmlResult = resultsRoot.OuterXml;

            // Each of the eight elements must be a direct child of resultsRoot; the XmlNode
            // indexer returns null for a missing one, and reading InnerText then throws.
            accDiagnosis.Text 							= resultsRoot["AccDiagnosis"].InnerText;
            // Only the highest-pressure values go through LocalizePressure; the leak rates, stroke
            // percentages and diagnoses are shown as received.
            accHighestPressure.Text 					= Globals.LocalizePressure(resultsRoot["AccHighestPressure"].InnerText);
            accLeakRateNLpMIN.Text 						= resultsRoot["AccLeakRateNLpMIN"].InnerText;
            accPctOfStroke.Text 						= resultsRoot["AccPctOfStroke"].InnerText;

            priDiagnosis.Text 							= resultsRoot["PriDiagnosis"].InnerText;
            priHighestPressure.Text 					= Globals.LocalizePressure(resultsRoot["PriHighestPressure"].InnerText);
            priLeakRateNLpMIN.Text 						= resultsRoot["PriLeakRateNLpMIN"].InnerText;
            priPctOfStroke.Text 						= resultsRoot["PriPctOfStroke"].InnerText;

            printButton.Enabled = true;
        }

		protected override Queue GetStatusAndData() 
		{
			// Returns a single-item queue holding the current pump status XML for each poll.
			Queue queueStatus = new Queue();
            queueStatus.Enqueue(iRemoteBSM.PumpStatusXml); 
			return queueStatus;
		}

        protected override void OnDiagStarted() 
        { 
            // Locks the pump and pressure inputs while a test runs, so the values shown match what
            // Start sent.
            pumpInput.Enabled = false;
            pressureInput.Enabled = false;
        }

        protected override void OnDiagStopped()
        {
            pumpInput.Enabled = true;
            pressureInput.Enabled = true;
        }

        protected override void OnDiagResultsAvailable()
        {
            // When results are not already on screen, calls the results button handler so they
            // appear without the user clicking it.
            if (!bShowResults) resultsButton_Click(this, new EventArgs());
        }

		#region Event Handlers
		private void BSMDynamicLeakTest_Activated(object sender, System.EventArgs e)
		{
            // Saves the current help page in filename and keyword before pointing F1 help at this
            // dialog's page, so Deactivate can restore it.
            F1HelpFilter.GetHelpID(ref filename, ref keyword);
            F1HelpFilter.SetHelpID(this, BSMGlobals.HelpFile, @"Maintaining_the_Binary_Solvent_Manager/maintaining_the_pump_heads.htm");
		}
        private void BSMDynamicLeakTest_Deactivate(object sender, EventArgs e)
        {
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }
		#endregion Event Handlers

        private void startStopButton_Click(object sender, System.EventArgs e)
        {
        }

        private void printButton_Click(object sender, System.EventArgs e)
        {
            // xmlResult is set by DisplayResults, and the button is enabled only after that has
            // run.
            string sPrint = XmlToText(pumptype, xmlResult);
            Print(sPrint);
        }

        /// <summary>
        /// Formats results XML into the text report, with an accumulator section followed by a
        /// primary section. If loading or formatting throws, the exception is logged and the input
        /// XML is returned unchanged.
        /// </summary>
        public static string XmlToText(int pumptype, string xmlIn)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With a null resolver, LoadXml does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.LoadXml(xmlIn);

                XmlNode root = doc.DocumentElement;
                StringBuilder sb = new StringBuilder();
                
                if(pumptype == 0)
                    sb.AppendFormat(Resources.GetString("Diagnostic_ResultTitle"), DYNAMICLEAKTEST);
                else
                    sb.AppendFormat(Resources.GetString("Diagnostic_ResultTitleASM"), DYNAMICLEAKTEST);	
                    
                sb.Append(Resources.GetString("BSMDynamicLeakTest_Accumulator"));

                // An empty diagnosis prints the head-passed text; any other text is printed
                // indented on its own line.
                if(root["AccDiagnosis"].InnerText == "")
                    sb.Append(Resources.GetString("BSMDynamicLeakTest_HeadPassed"));
                else 
                    sb.AppendFormat("        {0}\r\n", root["AccDiagnosis"].InnerText);


                sb.AppendFormat(Resources.GetString("BSMDynamicLeakTest_LeakRate"), root["AccLeakRateNLpMIN"].InnerText);
                sb.AppendFormat(Resources.GetString("BSMDynamicLeakTest_PercentOfStroke"), root["AccPctOfStroke"].InnerText);
                // The format string receives the localized pressure as argument 0 and the pressure
                // units as argument 1.
                sb.AppendFormat(Resources.GetString("BSMDynamicLeakTest_HighestPressure"), Globals.LocalizePressure(root["AccHighestPressure"].InnerText), Globals.PressureUnits);

                sb.Append(Resources.GetString("BSMDynamicLeakTest_Primary"));
                if(root["PriDiagnosis"].InnerText == "")
                    sb.Append(Resources.GetString("BSMDynamicLeakTest_HeadPassed"));
                else
                    sb.AppendFormat("        {0}\r\n", root["PriDiagnosis"].InnerText);
                
                sb.AppendFormat(Resources.GetString("BSMDynamicLeakTest_LeakRate"), root["PriLeakRateNLpMIN"].InnerText);
                sb.AppendFormat(Resources.GetString("BSMDynamicLeakTest_PercentOfStroke"), root["PriPctOfStroke"].InnerText);
                sb.AppendFormat(Resources.GetString("BSMDynamicLeakTest_HighestPressure"), Globals.LocalizePressure(root["PriHighestPressure"].InnerText), Globals.PressureUnits);

                return sb.ToString();
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }

            // Reached only after the catch above, so the caller prints the raw XML instead of an
            // empty report.
            return xmlIn;
        }
    }
}
