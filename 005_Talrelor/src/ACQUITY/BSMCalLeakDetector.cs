/*
 * Runs leak detector calibration on a remote pump through IRemoteBSM and shows, logs and prints
 * its outcome. The class overrides hooks of DiagDialogBaseClass: Start begins calibration,
 * GetStatusAndData and AdditionalStatusUpdateRunningOrNot poll and show detector state, GetResults
 * fetches result XML, DisplayResults fills the labels and keeps that XML, and ClearResults blanks
 * them. Printing formats the kept XML with XmlToText, so the print button is enabled only once
 * DisplayResults has stored a result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Talrelor.ACQUITY
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BSMCalLeakDetector : DiagDialogBaseClass
    {
        private System.Windows.Forms.Button startStopButton;
        private Talrelor.Controls.CounterControl runtimeCounter;
        private ConsoleLabel label15;
        private System.Windows.Forms.Button closeButton;
        private ConsolePanel resultsPanel;
        private ConsoleLabel consoleLabel2;
        private ConsoleLabel functionState;
        private ConsoleLabel labelsm;
        private ConsoleLabel consoleLabel1;
        private ConsoleLabel consoleLabel5;
        private ConsoleLabel ldpassed;
        private ConsoleLabel lDState;
        private ConsoleLabel cCalVal;
        private System.Windows.Forms.Button printButton;
        /// <summary>
        /// Set only in DisplayResults; printButton_Click turns it into printable text.
        /// </summary>
        private string xmlResult;
        private string YES = Resources.GetString("BSMCalLeakDetector_Yes");
        private string NO = Resources.GetString("BSMCalLeakDetector_No");
        /// <summary>
        /// Compared with the instrument's LeakDetectorState text, so this resource must match that
        /// text exactly.
        /// </summary>
        private string HEATING = Resources.GetString("BSMCalLeakDetector_Heating");
        private System.ComponentModel.Container components = null;
        private Talrelor.ACQUITY.Remote.IRemoteBSM iRemoteBSM = null;

        public static string CALLEAKDETECT = Resources.GetString("BSMCalLeakDetector_Title");

        /// <summary>
        /// InitializeComponent runs first so the controls handed to the base are already created;
        /// iRemote must not be null because PumpName is read here.
        /// </summary>
        public BSMCalLeakDetector(Talrelor.ACQUITY.Remote.IRemoteBSM iRemote)
        {
            InitializeComponent();
            iRemoteBSM = iRemote;
            base.StartStopButton = startStopButton;
            base.CloseButton = closeButton;
            base.FunctionStateLabel = functionState;
            base.RuntimeCounter = runtimeCounter;
            base.InstrIdentifier = iRemoteBSM.PumpName;
            base.FunctionNameToLog = CALLEAKDETECT;
            base.FunctionName = CALLEAKDETECT;
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BSMCalLeakDetector));
            this.startStopButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.label15 = new ConsoleLabel();
            this.resultsPanel = new ConsolePanel();
            this.consoleLabel2 = new ConsoleLabel();
            this.consoleLabel1 = new ConsoleLabel();
            this.ldpassed = new ConsoleLabel();
            this.consoleLabel5 = new ConsoleLabel();
            this.cCalVal = new ConsoleLabel();
            this.labelsm = new ConsoleLabel();
            this.functionState = new ConsoleLabel();
            this.lDState = new ConsoleLabel();
            this.printButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldpassed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCalVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelsm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lDState)).BeginInit();
            this.SuspendLayout();
            // 
            // startStopButton
            // 
            this.startStopButton.AccessibleDescription = resources.GetString("startStopButton.AccessibleDescription");
            this.startStopButton.AccessibleName = resources.GetString("startStopButton.AccessibleName");
            this.startStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("startStopButton.Anchor")));
            this.startStopButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("startStopButton.BackgroundImage")));
            this.startStopButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("startStopButton.Dock")));
            this.startStopButton.Enabled = ((bool)(resources.GetObject("startStopButton.Enabled")));
            this.startStopButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("startStopButton.FlatStyle")));
            this.startStopButton.Font = ((System.Drawing.Font)(resources.GetObject("startStopButton.Font")));
            this.startStopButton.Image = ((System.Drawing.Image)(resources.GetObject("startStopButton.Image")));
            this.startStopButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("startStopButton.ImageAlign")));
            this.startStopButton.ImageIndex = ((int)(resources.GetObject("startStopButton.ImageIndex")));
            this.startStopButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("startStopButton.ImeMode")));
            this.startStopButton.Location = ((System.Drawing.Point)(resources.GetObject("startStopButton.Location")));
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("startStopButton.RightToLeft")));
            this.startStopButton.Size = ((System.Drawing.Size)(resources.GetObject("startStopButton.Size")));
            this.startStopButton.TabIndex = ((int)(resources.GetObject("startStopButton.TabIndex")));
            this.startStopButton.Text = resources.GetString("startStopButton.Text");
            this.startStopButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("startStopButton.TextAlign")));
            this.startStopButton.Visible = ((bool)(resources.GetObject("startStopButton.Visible")));
            // 
            // closeButton
            // 
            this.closeButton.AccessibleDescription = resources.GetString("closeButton.AccessibleDescription");
            this.closeButton.AccessibleName = resources.GetString("closeButton.AccessibleName");
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("closeButton.Anchor")));
            this.closeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeButton.BackgroundImage")));
            this.closeButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("closeButton.Dock")));
            this.closeButton.Enabled = ((bool)(resources.GetObject("closeButton.Enabled")));
            this.closeButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("closeButton.FlatStyle")));
            this.closeButton.Font = ((System.Drawing.Font)(resources.GetObject("closeButton.Font")));
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
            this.closeButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("closeButton.ImageAlign")));
            this.closeButton.ImageIndex = ((int)(resources.GetObject("closeButton.ImageIndex")));
            this.closeButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("closeButton.ImeMode")));
            this.closeButton.Location = ((System.Drawing.Point)(resources.GetObject("closeButton.Location")));
            this.closeButton.Name = "closeButton";
            this.closeButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("closeButton.RightToLeft")));
            this.closeButton.Size = ((System.Drawing.Size)(resources.GetObject("closeButton.Size")));
            this.closeButton.TabIndex = ((int)(resources.GetObject("closeButton.TabIndex")));
            this.closeButton.Text = resources.GetString("closeButton.Text");
            this.closeButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("closeButton.TextAlign")));
            this.closeButton.Visible = ((bool)(resources.GetObject("closeButton.Visible")));
            // 
            // runtimeCounter
            // 
            this.runtimeCounter.AboveSetPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.AboveWarningPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.AccessibleDescription = resources.GetString("runtimeCounter.AccessibleDescription");
            this.runtimeCounter.AccessibleName = resources.GetString("runtimeCounter.AccessibleName");
            this.runtimeCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("runtimeCounter.Anchor")));
            this.runtimeCounter.BackFillColor = System.Drawing.SystemColors.Control;
            this.runtimeCounter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("runtimeCounter.BackgroundImage")));
            this.runtimeCounter.BelowSetFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.DecimalPlaces = 1;
            this.runtimeCounter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("runtimeCounter.Dock")));
            this.runtimeCounter.Enabled = ((bool)(resources.GetObject("runtimeCounter.Enabled")));
            this.runtimeCounter.EnableThumbDragging = true;
            this.runtimeCounter.EnableWarningPoint = false;
            this.runtimeCounter.Font = ((System.Drawing.Font)(resources.GetObject("runtimeCounter.Font")));
            this.runtimeCounter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("runtimeCounter.ImeMode")));
            this.runtimeCounter.Location = ((System.Drawing.Point)(resources.GetObject("runtimeCounter.Location")));
            this.runtimeCounter.Maximum = 100;
            this.runtimeCounter.Minimum = 0;
            this.runtimeCounter.Name = "runtimeCounter";
            this.runtimeCounter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("runtimeCounter.RightToLeft")));
            this.runtimeCounter.SetPoint = 100;
            this.runtimeCounter.ShowExtents = true;
            this.runtimeCounter.ShowMaximum = true;
            this.runtimeCounter.ShowSetPointLine = true;
            this.runtimeCounter.ShowTickMarks = false;
            this.runtimeCounter.ShowWarningPointLine = false;
            this.runtimeCounter.Size = ((System.Drawing.Size)(resources.GetObject("runtimeCounter.Size")));
            this.runtimeCounter.TabIndex = ((int)(resources.GetObject("runtimeCounter.TabIndex")));
            this.runtimeCounter.Text = resources.GetString("runtimeCounter.Text");
            this.runtimeCounter.Unbounded = true;
            this.runtimeCounter.Units = resources.GetString("runtimeCounter.Units");
            this.runtimeCounter.Value = 0;
            this.runtimeCounter.Visible = ((bool)(resources.GetObject("runtimeCounter.Visible")));
            this.runtimeCounter.WarningPoint = 90;
            // 
            // label15
            // 
            this.label15.AccessibleDescription = resources.GetString("label15.AccessibleDescription");
            this.label15.AccessibleName = resources.GetString("label15.AccessibleName");
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label15.Anchor")));
            this.label15.AutoSize = ((bool)(resources.GetObject("label15.AutoSize")));
            this.label15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.label15.ConsoleBackStyle = BackgroundStyleType.Dialog;
            this.label15.ConsoleFontStyle = FontStyleType.DialogText;
            this.label15.DecimalPlaces = -1;
            this.label15.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label15.Dock")));
            this.label15.Enabled = ((bool)(resources.GetObject("label15.Enabled")));
            this.label15.Exclusive = false;
            this.label15.Font = ((System.Drawing.Font)(resources.GetObject("label15.Font")));
            this.label15.ForeColor = System.Drawing.Color.Navy;
            this.label15.Image = ((System.Drawing.Image)(resources.GetObject("label15.Image")));
            this.label15.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label15.ImageAlign")));
            this.label15.ImageIndex = ((int)(resources.GetObject("label15.ImageIndex")));
            this.label15.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label15.ImeMode")));
            this.label15.Location = ((System.Drawing.Point)(resources.GetObject("label15.Location")));
            this.label15.Name = "label15";
            this.label15.Offline = false;
            this.label15.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label15.RightToLeft")));
            this.label15.Size = ((System.Drawing.Size)(resources.GetObject("label15.Size")));
            this.label15.TabIndex = ((int)(resources.GetObject("label15.TabIndex")));
            this.label15.Text = resources.GetString("label15.Text");
            this.label15.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label15.TextAlign")));
            this.label15.Visible = ((bool)(resources.GetObject("label15.Visible")));
            this.label15.WordWrap = false;
            // 
            // resultsPanel
            // 
            this.resultsPanel.AccessibleDescription = resources.GetString("resultsPanel.AccessibleDescription");
            this.resultsPanel.AccessibleName = resources.GetString("resultsPanel.AccessibleName");
            this.resultsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("resultsPanel.Anchor")));
            this.resultsPanel.AutoScroll = ((bool)(resources.GetObject("resultsPanel.AutoScroll")));
            this.resultsPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("resultsPanel.AutoScrollMargin")));
            this.resultsPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("resultsPanel.AutoScrollMinSize")));
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.resultsPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resultsPanel.BackgroundImage")));
            this.resultsPanel.ConsoleBackStyle = BackgroundStyleType.Panel;
            this.resultsPanel.ConsoleFontStyle = FontStyleType.DialogText;
            this.resultsPanel.Controls.Add(this.consoleLabel2);
            this.resultsPanel.Controls.Add(this.consoleLabel1);
            this.resultsPanel.Controls.Add(this.ldpassed);
            this.resultsPanel.Controls.Add(this.consoleLabel5);
            this.resultsPanel.Controls.Add(this.cCalVal);
            this.resultsPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("resultsPanel.Dock")));
            this.resultsPanel.Enabled = ((bool)(resources.GetObject("resultsPanel.Enabled")));
            this.resultsPanel.Exclusive = false;
            this.resultsPanel.Font = ((System.Drawing.Font)(resources.GetObject("resultsPanel.Font")));
            this.resultsPanel.ForeColor = System.Drawing.Color.Navy;
            this.resultsPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resultsPanel.ImeMode")));
            this.resultsPanel.Location = ((System.Drawing.Point)(resources.GetObject("resultsPanel.Location")));
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.Offline = false;
            this.resultsPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("resultsPanel.RightToLeft")));
            this.resultsPanel.Size = ((System.Drawing.Size)(resources.GetObject("resultsPanel.Size")));
            this.resultsPanel.TabIndex = ((int)(resources.GetObject("resultsPanel.TabIndex")));
            this.resultsPanel.Text = resources.GetString("resultsPanel.Text");
            this.resultsPanel.Visible = ((bool)(resources.GetObject("resultsPanel.Visible")));
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.AccessibleDescription = resources.GetString("consoleLabel2.AccessibleDescription");
            this.consoleLabel2.AccessibleName = resources.GetString("consoleLabel2.AccessibleName");
            this.consoleLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("consoleLabel2.Anchor")));
            this.consoleLabel2.AutoSize = ((bool)(resources.GetObject("consoleLabel2.AutoSize")));
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.consoleLabel2.ConsoleBackStyle = BackgroundStyleType.Panel;
            this.consoleLabel2.ConsoleFontStyle = FontStyleType.DialogText;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("consoleLabel2.Dock")));
            this.consoleLabel2.Enabled = ((bool)(resources.GetObject("consoleLabel2.Enabled")));
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = ((System.Drawing.Font)(resources.GetObject("consoleLabel2.Font")));
            this.consoleLabel2.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel2.Image = ((System.Drawing.Image)(resources.GetObject("consoleLabel2.Image")));
            this.consoleLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("consoleLabel2.ImageAlign")));
            this.consoleLabel2.ImageIndex = ((int)(resources.GetObject("consoleLabel2.ImageIndex")));
            this.consoleLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("consoleLabel2.ImeMode")));
            this.consoleLabel2.Location = ((System.Drawing.Point)(resources.GetObject("consoleLabel2.Location")));
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("consoleLabel2.RightToLeft")));
            this.consoleLabel2.Size = ((System.Drawing.Size)(resources.GetObject("consoleLabel2.Size")));
            this.consoleLabel2.TabIndex = ((int)(resources.GetObject("consoleLabel2.TabIndex")));
            this.consoleLabel2.Text = resources.GetString("consoleLabel2.Text");
            this.consoleLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("consoleLabel2.TextAlign")));
            this.consoleLabel2.Visible = ((bool)(resources.GetObject("consoleLabel2.Visible")));
            this.consoleLabel2.WordWrap = false;
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.AccessibleDescription = resources.GetString("consoleLabel1.AccessibleDescription");
            this.consoleLabel1.AccessibleName = resources.GetString("consoleLabel1.AccessibleName");
            this.consoleLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("consoleLabel1.Anchor")));
            this.consoleLabel1.AutoSize = ((bool)(resources.GetObject("consoleLabel1.AutoSize")));
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.consoleLabel1.ConsoleBackStyle = BackgroundStyleType.Panel;
            this.consoleLabel1.ConsoleFontStyle = FontStyleType.DialogText;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("consoleLabel1.Dock")));
            this.consoleLabel1.Enabled = ((bool)(resources.GetObject("consoleLabel1.Enabled")));
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = ((System.Drawing.Font)(resources.GetObject("consoleLabel1.Font")));
            this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel1.Image = ((System.Drawing.Image)(resources.GetObject("consoleLabel1.Image")));
            this.consoleLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("consoleLabel1.ImageAlign")));
            this.consoleLabel1.ImageIndex = ((int)(resources.GetObject("consoleLabel1.ImageIndex")));
            this.consoleLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("consoleLabel1.ImeMode")));
            this.consoleLabel1.Location = ((System.Drawing.Point)(resources.GetObject("consoleLabel1.Location")));
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("consoleLabel1.RightToLeft")));
            this.consoleLabel1.Size = ((System.Drawing.Size)(resources.GetObject("consoleLabel1.Size")));
            this.consoleLabel1.TabIndex = ((int)(resources.GetObject("consoleLabel1.TabIndex")));
            this.consoleLabel1.Text = resources.GetString("consoleLabel1.Text");
            this.consoleLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("consoleLabel1.TextAlign")));
            this.consoleLabel1.Visible = ((bool)(resources.GetObject("consoleLabel1.Visible")));
            this.consoleLabel1.WordWrap = false;
            // 
            // ldpassed
            // 
            this.ldpassed.AccessibleDescription = resources.GetString("ldpassed.AccessibleDescription");
            this.ldpassed.AccessibleName = resources.GetString("ldpassed.AccessibleName");
            this.ldpassed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ldpassed.Anchor")));
            this.ldpassed.AutoSize = ((bool)(resources.GetObject("ldpassed.AutoSize")));
            this.ldpassed.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.ldpassed.ConsoleBackStyle = BackgroundStyleType.Panel;
            this.ldpassed.ConsoleFontStyle = FontStyleType.DialogText;
            this.ldpassed.DecimalPlaces = -1;
            this.ldpassed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ldpassed.Dock")));
            this.ldpassed.Enabled = ((bool)(resources.GetObject("ldpassed.Enabled")));
            this.ldpassed.Exclusive = false;
            this.ldpassed.Font = ((System.Drawing.Font)(resources.GetObject("ldpassed.Font")));
            this.ldpassed.ForeColor = System.Drawing.Color.Navy;
            this.ldpassed.Image = ((System.Drawing.Image)(resources.GetObject("ldpassed.Image")));
            this.ldpassed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ldpassed.ImageAlign")));
            this.ldpassed.ImageIndex = ((int)(resources.GetObject("ldpassed.ImageIndex")));
            this.ldpassed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ldpassed.ImeMode")));
            this.ldpassed.Location = ((System.Drawing.Point)(resources.GetObject("ldpassed.Location")));
            this.ldpassed.Name = "ldpassed";
            this.ldpassed.Offline = false;
            this.ldpassed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ldpassed.RightToLeft")));
            this.ldpassed.Size = ((System.Drawing.Size)(resources.GetObject("ldpassed.Size")));
            this.ldpassed.TabIndex = ((int)(resources.GetObject("ldpassed.TabIndex")));
            this.ldpassed.Text = resources.GetString("ldpassed.Text");
            this.ldpassed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ldpassed.TextAlign")));
            this.ldpassed.Visible = ((bool)(resources.GetObject("ldpassed.Visible")));
            this.ldpassed.WordWrap = false;
            // 
            // consoleLabel5
            // 
            this.consoleLabel5.AccessibleDescription = resources.GetString("consoleLabel5.AccessibleDescription");
            this.consoleLabel5.AccessibleName = resources.GetString("consoleLabel5.AccessibleName");
            this.consoleLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("consoleLabel5.Anchor")));
            this.consoleLabel5.AutoSize = ((bool)(resources.GetObject("consoleLabel5.AutoSize")));
            this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.consoleLabel5.ConsoleBackStyle = BackgroundStyleType.Panel;
            this.consoleLabel5.ConsoleFontStyle = FontStyleType.DialogText;
            this.consoleLabel5.DecimalPlaces = -1;
            this.consoleLabel5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("consoleLabel5.Dock")));
            this.consoleLabel5.Enabled = ((bool)(resources.GetObject("consoleLabel5.Enabled")));
            this.consoleLabel5.Exclusive = false;
            this.consoleLabel5.Font = ((System.Drawing.Font)(resources.GetObject("consoleLabel5.Font")));
            this.consoleLabel5.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel5.Image = ((System.Drawing.Image)(resources.GetObject("consoleLabel5.Image")));
            this.consoleLabel5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("consoleLabel5.ImageAlign")));
            this.consoleLabel5.ImageIndex = ((int)(resources.GetObject("consoleLabel5.ImageIndex")));
            this.consoleLabel5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("consoleLabel5.ImeMode")));
            this.consoleLabel5.Location = ((System.Drawing.Point)(resources.GetObject("consoleLabel5.Location")));
            this.consoleLabel5.Name = "consoleLabel5";
            this.consoleLabel5.Offline = false;
            this.consoleLabel5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("consoleLabel5.RightToLeft")));
            this.consoleLabel5.Size = ((System.Drawing.Size)(resources.GetObject("consoleLabel5.Size")));
            this.consoleLabel5.TabIndex = ((int)(resources.GetObject("consoleLabel5.TabIndex")));
            this.consoleLabel5.Text = resources.GetString("consoleLabel5.Text");
            this.consoleLabel5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("consoleLabel5.TextAlign")));
            this.consoleLabel5.Visible = ((bool)(resources.GetObject("consoleLabel5.Visible")));
            this.consoleLabel5.WordWrap = false;
            // 
            // cCalVal
            // 
            this.cCalVal.AccessibleDescription = resources.GetString("cCalVal.AccessibleDescription");
            this.cCalVal.AccessibleName = resources.GetString("cCalVal.AccessibleName");
            this.cCalVal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cCalVal.Anchor")));
            this.cCalVal.AutoSize = ((bool)(resources.GetObject("cCalVal.AutoSize")));
            this.cCalVal.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.cCalVal.ConsoleBackStyle = BackgroundStyleType.Panel;
            this.cCalVal.ConsoleFontStyle = FontStyleType.DialogText;
            this.cCalVal.DecimalPlaces = -1;
            this.cCalVal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cCalVal.Dock")));
            this.cCalVal.Enabled = ((bool)(resources.GetObject("cCalVal.Enabled")));
            this.cCalVal.Exclusive = false;
            this.cCalVal.Font = ((System.Drawing.Font)(resources.GetObject("cCalVal.Font")));
            this.cCalVal.ForeColor = System.Drawing.Color.Navy;
            this.cCalVal.Image = ((System.Drawing.Image)(resources.GetObject("cCalVal.Image")));
            this.cCalVal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cCalVal.ImageAlign")));
            this.cCalVal.ImageIndex = ((int)(resources.GetObject("cCalVal.ImageIndex")));
            this.cCalVal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cCalVal.ImeMode")));
            this.cCalVal.Location = ((System.Drawing.Point)(resources.GetObject("cCalVal.Location")));
            this.cCalVal.Name = "cCalVal";
            this.cCalVal.Offline = false;
            this.cCalVal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cCalVal.RightToLeft")));
            this.cCalVal.Size = ((System.Drawing.Size)(resources.GetObject("cCalVal.Size")));
            this.cCalVal.TabIndex = ((int)(resources.GetObject("cCalVal.TabIndex")));
            this.cCalVal.Text = resources.GetString("cCalVal.Text");
            this.cCalVal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cCalVal.TextAlign")));
            this.cCalVal.Visible = ((bool)(resources.GetObject("cCalVal.Visible")));
            this.cCalVal.WordWrap = false;
            // 
            // labelsm
            // 
            this.labelsm.AccessibleDescription = resources.GetString("labelsm.AccessibleDescription");
            this.labelsm.AccessibleName = resources.GetString("labelsm.AccessibleName");
            this.labelsm.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelsm.Anchor")));
            this.labelsm.AutoSize = ((bool)(resources.GetObject("labelsm.AutoSize")));
            this.labelsm.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.labelsm.ConsoleBackStyle = BackgroundStyleType.Dialog;
            this.labelsm.ConsoleFontStyle = FontStyleType.DialogText;
            this.labelsm.DecimalPlaces = -1;
            this.labelsm.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelsm.Dock")));
            this.labelsm.Enabled = ((bool)(resources.GetObject("labelsm.Enabled")));
            this.labelsm.Exclusive = false;
            this.labelsm.Font = ((System.Drawing.Font)(resources.GetObject("labelsm.Font")));
            this.labelsm.ForeColor = System.Drawing.Color.Navy;
            this.labelsm.Image = ((System.Drawing.Image)(resources.GetObject("labelsm.Image")));
            this.labelsm.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelsm.ImageAlign")));
            this.labelsm.ImageIndex = ((int)(resources.GetObject("labelsm.ImageIndex")));
            this.labelsm.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelsm.ImeMode")));
            this.labelsm.Location = ((System.Drawing.Point)(resources.GetObject("labelsm.Location")));
            this.labelsm.Name = "labelsm";
            this.labelsm.Offline = false;
            this.labelsm.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelsm.RightToLeft")));
            this.labelsm.Size = ((System.Drawing.Size)(resources.GetObject("labelsm.Size")));
            this.labelsm.TabIndex = ((int)(resources.GetObject("labelsm.TabIndex")));
            this.labelsm.Text = resources.GetString("labelsm.Text");
            this.labelsm.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelsm.TextAlign")));
            this.labelsm.Visible = ((bool)(resources.GetObject("labelsm.Visible")));
            this.labelsm.WordWrap = false;
            // 
            // functionState
            // 
            this.functionState.AccessibleDescription = resources.GetString("functionState.AccessibleDescription");
            this.functionState.AccessibleName = resources.GetString("functionState.AccessibleName");
            this.functionState.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("functionState.Anchor")));
            this.functionState.AutoSize = ((bool)(resources.GetObject("functionState.AutoSize")));
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.functionState.ConsoleBackStyle = BackgroundStyleType.Dialog;
            this.functionState.ConsoleFontStyle = FontStyleType.DialogText;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("functionState.Dock")));
            this.functionState.Enabled = ((bool)(resources.GetObject("functionState.Enabled")));
            this.functionState.Exclusive = false;
            this.functionState.Font = ((System.Drawing.Font)(resources.GetObject("functionState.Font")));
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.Image = ((System.Drawing.Image)(resources.GetObject("functionState.Image")));
            this.functionState.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("functionState.ImageAlign")));
            this.functionState.ImageIndex = ((int)(resources.GetObject("functionState.ImageIndex")));
            this.functionState.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("functionState.ImeMode")));
            this.functionState.Location = ((System.Drawing.Point)(resources.GetObject("functionState.Location")));
            this.functionState.Name = "functionState";
            this.functionState.Offline = false;
            this.functionState.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("functionState.RightToLeft")));
            this.functionState.Size = ((System.Drawing.Size)(resources.GetObject("functionState.Size")));
            this.functionState.TabIndex = ((int)(resources.GetObject("functionState.TabIndex")));
            this.functionState.Text = resources.GetString("functionState.Text");
            this.functionState.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("functionState.TextAlign")));
            this.functionState.Visible = ((bool)(resources.GetObject("functionState.Visible")));
            this.functionState.WordWrap = false;
            // 
            // lDState
            // 
            this.lDState.AccessibleDescription = resources.GetString("lDState.AccessibleDescription");
            this.lDState.AccessibleName = resources.GetString("lDState.AccessibleName");
            this.lDState.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lDState.Anchor")));
            this.lDState.AutoSize = ((bool)(resources.GetObject("lDState.AutoSize")));
            this.lDState.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.lDState.ConsoleBackStyle = BackgroundStyleType.Dialog;
            this.lDState.ConsoleFontStyle = FontStyleType.DialogText;
            this.lDState.DecimalPlaces = -1;
            this.lDState.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lDState.Dock")));
            this.lDState.Enabled = ((bool)(resources.GetObject("lDState.Enabled")));
            this.lDState.Exclusive = false;
            this.lDState.Font = ((System.Drawing.Font)(resources.GetObject("lDState.Font")));
            this.lDState.ForeColor = System.Drawing.Color.Navy;
            this.lDState.Image = ((System.Drawing.Image)(resources.GetObject("lDState.Image")));
            this.lDState.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lDState.ImageAlign")));
            this.lDState.ImageIndex = ((int)(resources.GetObject("lDState.ImageIndex")));
            this.lDState.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lDState.ImeMode")));
            this.lDState.Location = ((System.Drawing.Point)(resources.GetObject("lDState.Location")));
            this.lDState.Name = "lDState";
            this.lDState.Offline = false;
            this.lDState.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lDState.RightToLeft")));
            this.lDState.Size = ((System.Drawing.Size)(resources.GetObject("lDState.Size")));
            this.lDState.TabIndex = ((int)(resources.GetObject("lDState.TabIndex")));
            this.lDState.Text = resources.GetString("lDState.Text");
            this.lDState.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lDState.TextAlign")));
            this.lDState.Visible = ((bool)(resources.GetObject("lDState.Visible")));
            this.lDState.WordWrap = false;
            // 
            // printButton
            // 
            this.printButton.AccessibleDescription = resources.GetString("printButton.AccessibleDescription");
            this.printButton.AccessibleName = resources.GetString("printButton.AccessibleName");
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printButton.Anchor")));
            this.printButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printButton.BackgroundImage")));
            this.printButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printButton.Dock")));
            this.printButton.Enabled = ((bool)(resources.GetObject("printButton.Enabled")));
            this.printButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("printButton.FlatStyle")));
            this.printButton.Font = ((System.Drawing.Font)(resources.GetObject("printButton.Font")));
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
            this.printButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printButton.ImageAlign")));
            this.printButton.ImageIndex = ((int)(resources.GetObject("printButton.ImageIndex")));
            this.printButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printButton.ImeMode")));
            this.printButton.Location = ((System.Drawing.Point)(resources.GetObject("printButton.Location")));
            this.printButton.Name = "printButton";
            this.printButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printButton.RightToLeft")));
            this.printButton.Size = ((System.Drawing.Size)(resources.GetObject("printButton.Size")));
            this.printButton.TabIndex = ((int)(resources.GetObject("printButton.TabIndex")));
            this.printButton.Text = resources.GetString("printButton.Text");
            this.printButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printButton.TextAlign")));
            this.printButton.Visible = ((bool)(resources.GetObject("printButton.Visible")));
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // BSMCalLeakDetector
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.lDState);
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.runtimeCounter);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.startStopButton);
            this.Controls.Add(this.labelsm);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "BSMCalLeakDetector";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldpassed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCalVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelsm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lDState)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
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

        protected override void ClearResults()
        {
            ldpassed.Text = "";
            cCalVal.Text = "";
        }

        protected override void GetResults(out string resultsXml, out bool xmlResults)
        {
            // Marks the returned string as XML rather than plain text.
            iRemoteBSM.GetLeakDetectorCalibResults(out resultsXml);
            xmlResults = true;
        }

        protected override bool Start()
        {
            // Stops a previous run's xmlResult being printed during a new calibration;
            // DisplayResults enables the button again.
            printButton.Enabled = false;
            return iRemoteBSM.CalibrateLeakDetector();
        }

        protected override void InstrumentAbort()
        {
            iRemoteBSM.ResetPump();
        }

        protected override void DisplayResults(XmlNode resultsRoot)
        {
            // Exact, case-sensitive match: "True" or any other text shows NO. A missing element
            // makes the indexer return null and InnerText throw.
            if (resultsRoot["LeakDetPassed"].InnerText == "true")
                ldpassed.Text = YES;
            else
                ldpassed.Text = NO;
            cCalVal.Text = resultsRoot["LeakDetectCalValue"].InnerText;
            xmlResult = resultsRoot.OuterXml;
            printButton.Enabled = true;
        }

        protected override Queue GetStatusAndData()
        {
            Queue statusQueue = new Queue();
            // The queue always carries one item, the pump status XML.
            statusQueue.Enqueue(iRemoteBSM.PumpStatusXml);
            return statusQueue;
        }

        protected override void AdditionalStatusUpdateRunningOrNot(XmlNode asRoot)
        {
            // Checked on every status update, so the start button re-enables as soon as the state
            // stops matching HEATING.
            bool heating = asRoot["LeakDetectorState"].InnerText == HEATING;
            lDState.Text = asRoot["LeakDetectorState"].InnerText;
            if (heating)
                startStopButton.Enabled = false;
            else
                startStopButton.Enabled = true;
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void printButton_Click(object sender, System.EventArgs e)
        {
            string text = XmlToText(xmlResult);
            Print(text);
        }

        /// <summary>
        /// Builds a plain-text report, for example title, summary line, passed text, calibration
        /// label, then the value and CRLF. On any exception it logs and returns the input
        /// unchanged.
        /// </summary>
        public static string XmlToText(string xmlIn)
        {
            XmlDocument doc;
            XmlNode root;
            StringBuilder sb;
            string result;
            try
            {
                doc = new XmlDocument();
                // A null resolver stops external entities or DTDs being fetched while loading.
                doc.XmlResolver = null;
                doc.LoadXml(xmlIn);
                root = doc.DocumentElement;
                sb = new StringBuilder();
                sb.AppendFormat(Resources.GetString("Diagnostic_ResultTitle"), CALLEAKDETECT);
                sb.AppendFormat(Resources.GetString("BSMCalLeakDetector_SummaryTest"));
                if (root["LeakDetPassed"].InnerText == "true")
                    sb.AppendFormat(Resources.GetString("BSMCalLeakDetector_Passed"));
                else
                    sb.AppendFormat(Resources.GetString("BSMCalLeakDetector_Failed"));
                sb.AppendFormat(Resources.GetString("BSMCalLeakDetector_CalibrationValue"));
                // The instrument value is used as a format string, so a brace in it throws
                // FormatException and the catch returns the raw XML.
                sb.AppendFormat(root["LeakDetectCalValue"].InnerText);
                sb.Append("\r\n");
                result = sb.ToString();
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                result = xmlIn;
            }
            return result;
        }
    }
}
