/*
 * Runs a diagnostic dialog where the user picks one of four pump plunger heads with radio buttons
 * (primary or accumulator, on side A or B) and steps it forward or backward through a remote
 * instrument interface. The constructor that takes the remote object wires the state label, the
 * close button, the pump name and the title into the base dialog. Each move click resolves the
 * selection through GetSelectedHead, sends the move, then writes a localized direction word into
 * that head's label. Closing resets the pump, and activation and deactivation swap the F1 help
 * topic in and out.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Talrelor.ACQUITY.Remote;
using static Talrelor.ACQUITY.Remote.ServerLibEnum;
using Talrelor.ACQUITY.ExceptionServices;
using Talrelor.ACQUITY.ExceptionServices.ExceptionLoggers;
using System.Runtime.InteropServices;

namespace Talrelor.ACQUITY
{
    [ComVisible(false)]
	public class BSMManualPlungerCtrl : DiagDialogBaseClass
	{
		private ConsoleButton closeButton;
		private ConsoleLabel functionState;
        private ConsolePanel resultsPanel;
        private ConsoleLabel consoleLabel8;   
        private ConsoleButton moveForward;
        private ConsoleButton moveBackward;
        private ConsoleRadioButton accumulatorA;
        private ConsoleRadioButton primaryA;
        private ConsoleRadioButton primaryB;
        private ConsoleRadioButton accumulatorB;
        private ConsoleLabel consoleLabel1;
        private ConsoleLabel consoleLabel2;
        private ConsoleLabel PrimaryAText;
        private ConsoleLabel AccumulatorAText;
        private ConsoleLabel PrimaryBText;
        private ConsoleLabel AccumulatorBText;
        /// <summary>
        /// Together with keyword, holds the help ID captured on activation so that deactivation can
        /// put it back.
        /// </summary>
        private String filename;
        private String keyword;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        private string HEADMAINT = Resources.GetString("BSMManualPlungerCtrl_Title");
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set only by the constructor that takes a remote object; GetStatusAndData and every click
        /// handler dereference it, so a working dialog needs that constructor.
        /// </summary>
        private IRemoteBSM iRemote = null;

		public BSMManualPlungerCtrl()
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

        public BSMManualPlungerCtrl(IRemoteBSM r)
        {
			try
			{
                // Must be assigned before the base properties below, because InstrIdentifier reads
                // PumpName from it; any exception in this block is discarded.
                iRemote = r;
                InitializeComponent();
                base.FunctionStateLabel = functionState;
                base.CloseButton = closeButton;
                base.InstrIdentifier = iRemote.PumpName;
                base.FunctionNameToLog = HEADMAINT;
                base.FunctionName = HEADMAINT;
            }
            catch(Exception ex)
			{
			}
        }

		/// <summary>
		/// The designer container is released only when disposing is true, while base.Dispose runs
		/// in both cases; exceptions from either are discarded.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            try
            {
                if( disposing )
                {
                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
			catch (Exception ex)
			{
			}
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSMManualPlungerCtrl));
            this.closeButton = new Talrelor.ACQUITY.ConsoleButton();
            this.functionState = new Talrelor.ACQUITY.ConsoleLabel();
            this.moveForward = new Talrelor.ACQUITY.ConsoleButton();
            this.moveBackward = new Talrelor.ACQUITY.ConsoleButton();
            this.resultsPanel = new Talrelor.ACQUITY.ConsolePanel();
            this.AccumulatorBText = new Talrelor.ACQUITY.ConsoleLabel();
            this.PrimaryBText = new Talrelor.ACQUITY.ConsoleLabel();
            this.AccumulatorAText = new Talrelor.ACQUITY.ConsoleLabel();
            this.PrimaryAText = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel1 = new Talrelor.ACQUITY.ConsoleLabel();
            this.accumulatorB = new Talrelor.ACQUITY.ConsoleRadioButton();
            this.accumulatorA = new Talrelor.ACQUITY.ConsoleRadioButton();
            this.primaryB = new Talrelor.ACQUITY.ConsoleRadioButton();
            this.primaryA = new Talrelor.ACQUITY.ConsoleRadioButton();
            this.consoleLabel8 = new Talrelor.ACQUITY.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.ACQUITY.ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveBackward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AccumulatorBText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrimaryBText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccumulatorAText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrimaryAText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accumulatorB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accumulatorA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
            this.closeButton.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.InverseBackColor_HasError;
            this.closeButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TahomaBold;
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
            this.closeButton.TabIndex = 1;
            this.closeButton.ToolTip = "";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.BackColor;
            this.functionState.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TahomaBoldNavy;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.E13;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 0;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // moveForward
            // 
            this.moveForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moveForward.BackColor = System.Drawing.Color.GreenYellow;
            this.moveForward.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.InverseBackColor_HasError;
            this.moveForward.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TahomaBold;
            this.moveForward.Exclusive = false;
            this.moveForward.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.moveForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.moveForward.ForeColor = System.Drawing.Color.Black;
            this.moveForward.HasError = false;
            this.moveForward.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.moveForward, "moveForward");
            this.moveForward.Name = "moveForward";
            this.moveForward.Offline = false;
            this.moveForward.TabIndex = 7;
            this.moveForward.ToolTip = "";
            this.moveForward.UseVisualStyleBackColor = false;
            this.moveForward.Click += new System.EventHandler(this.moveForward_Click);
            // 
            // moveBackward
            // 
            this.moveBackward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moveBackward.BackColor = System.Drawing.Color.GreenYellow;
            this.moveBackward.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.InverseBackColor_HasError;
            this.moveBackward.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TahomaBold;
            this.moveBackward.Exclusive = false;
            this.moveBackward.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.moveBackward.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.moveBackward.ForeColor = System.Drawing.Color.Black;
            this.moveBackward.HasError = false;
            this.moveBackward.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.moveBackward, "moveBackward");
            this.moveBackward.Name = "moveBackward";
            this.moveBackward.Offline = false;
            this.moveBackward.TabIndex = 8;
            this.moveBackward.ToolTip = "";
            this.moveBackward.UseVisualStyleBackColor = false;
            this.moveBackward.Click += new System.EventHandler(this.moveBackward_Click);
            // 
            // resultsPanel
            // 
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.resultsPanel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TahomaBoldSlateGray;
            this.resultsPanel.Controls.Add(this.AccumulatorBText);
            this.resultsPanel.Controls.Add(this.PrimaryBText);
            this.resultsPanel.Controls.Add(this.AccumulatorAText);
            this.resultsPanel.Controls.Add(this.PrimaryAText);
            this.resultsPanel.Controls.Add(this.consoleLabel1);
            this.resultsPanel.Controls.Add(this.accumulatorB);
            this.resultsPanel.Controls.Add(this.accumulatorA);
            this.resultsPanel.Controls.Add(this.primaryB);
            this.resultsPanel.Controls.Add(this.primaryA);
            this.resultsPanel.Controls.Add(this.consoleLabel8);
            this.resultsPanel.Exclusive = false;
            this.resultsPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.resultsPanel.ForeColor = System.Drawing.Color.SlateGray;
            resources.ApplyResources(this.resultsPanel, "resultsPanel");
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.Offline = false;
            this.resultsPanel.RoundedCorners = true;
            this.resultsPanel.TabIndex = 28;
            // 
            // AccumulatorBText
            // 
            this.AccumulatorBText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.AccumulatorBText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.AccumulatorBText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TahomaBoldNavy;
            this.AccumulatorBText.DecimalPlaces = -1;
            this.AccumulatorBText.Exclusive = false;
            this.AccumulatorBText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.AccumulatorBText.ForeColor = System.Drawing.Color.Navy;
            this.AccumulatorBText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.AccumulatorBText, "AccumulatorBText");
            this.AccumulatorBText.Name = "AccumulatorBText";
            this.AccumulatorBText.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.E13;
            this.AccumulatorBText.Offline = false;
            this.AccumulatorBText.TabIndex = 10;
            this.AccumulatorBText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AccumulatorBText.WordWrap = false;
            // 
            // PrimaryBText
            // 
            this.PrimaryBText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.PrimaryBText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.PrimaryBText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TahomaBoldNavy;
            this.PrimaryBText.DecimalPlaces = -1;
            this.PrimaryBText.Exclusive = false;
            this.PrimaryBText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.PrimaryBText.ForeColor = System.Drawing.Color.Navy;
            this.PrimaryBText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.PrimaryBText, "PrimaryBText");
            this.PrimaryBText.Name = "PrimaryBText";
            this.PrimaryBText.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.E13;
            this.PrimaryBText.Offline = false;
            this.PrimaryBText.TabIndex = 9;
            this.PrimaryBText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.PrimaryBText.WordWrap = false;
            // 
            // AccumulatorAText
            // 
            this.AccumulatorAText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.AccumulatorAText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.AccumulatorAText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TahomaBoldNavy;
            this.AccumulatorAText.DecimalPlaces = -1;
            this.AccumulatorAText.Exclusive = false;
            this.AccumulatorAText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.AccumulatorAText.ForeColor = System.Drawing.Color.Navy;
            this.AccumulatorAText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.AccumulatorAText, "AccumulatorAText");
            this.AccumulatorAText.Name = "AccumulatorAText";
            this.AccumulatorAText.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.E13;
            this.AccumulatorAText.Offline = false;
            this.AccumulatorAText.TabIndex = 8;
            this.AccumulatorAText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AccumulatorAText.WordWrap = false;
            // 
            // PrimaryAText
            // 
            this.PrimaryAText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.PrimaryAText.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.PrimaryAText.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TahomaBoldNavy;
            this.PrimaryAText.DecimalPlaces = -1;
            this.PrimaryAText.Exclusive = false;
            this.PrimaryAText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.PrimaryAText.ForeColor = System.Drawing.Color.Navy;
            this.PrimaryAText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.PrimaryAText, "PrimaryAText");
            this.PrimaryAText.Name = "PrimaryAText";
            this.PrimaryAText.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.E13;
            this.PrimaryAText.Offline = false;
            this.PrimaryAText.TabIndex = 7;
            this.PrimaryAText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.PrimaryAText.WordWrap = false;
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TrebuchetBoldNavy;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.E13;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 2;
            this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.consoleLabel1.WordWrap = false;
            // 
            // accumulatorB
            // 
            this.accumulatorB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accumulatorB.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.accumulatorB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.accumulatorB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Tahoma8_25Bold_Navy;
            this.accumulatorB.Exclusive = false;
            this.accumulatorB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.accumulatorB.ForeColor = System.Drawing.Color.Navy;
            this.accumulatorB.HasError = false;
            this.accumulatorB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accumulatorB, "accumulatorB");
            this.accumulatorB.Name = "accumulatorB";
            this.accumulatorB.Offline = false;
            this.accumulatorB.TabIndex = 6;
            this.accumulatorB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.accumulatorB.ToolTip = "";
            this.accumulatorB.UseVisualStyleBackColor = false;
            // 
            // accumulatorA
            // 
            this.accumulatorA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.accumulatorA.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.accumulatorA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.accumulatorA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Tahoma8_25Bold_Navy;
            this.accumulatorA.Exclusive = false;
            this.accumulatorA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.accumulatorA.ForeColor = System.Drawing.Color.Navy;
            this.accumulatorA.HasError = false;
            this.accumulatorA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.accumulatorA, "accumulatorA");
            this.accumulatorA.Name = "accumulatorA";
            this.accumulatorA.Offline = false;
            this.accumulatorA.TabIndex = 4;
            this.accumulatorA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.accumulatorA.ToolTip = "";
            this.accumulatorA.UseVisualStyleBackColor = false;
            // 
            // primaryB
            // 
            this.primaryB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.primaryB.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.primaryB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.primaryB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Tahoma8_25Bold_Navy;
            this.primaryB.Exclusive = false;
            this.primaryB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.primaryB.ForeColor = System.Drawing.Color.Navy;
            this.primaryB.HasError = false;
            this.primaryB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.primaryB, "primaryB");
            this.primaryB.Name = "primaryB";
            this.primaryB.Offline = false;
            this.primaryB.TabIndex = 5;
            this.primaryB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.primaryB.ToolTip = "";
            this.primaryB.UseVisualStyleBackColor = false;
            // 
            // primaryA
            // 
            this.primaryA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.primaryA.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.primaryA.Checked = true;
            this.primaryA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.primaryA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Tahoma8_25Bold_Navy;
            this.primaryA.Exclusive = false;
            this.primaryA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.primaryA.ForeColor = System.Drawing.Color.Navy;
            this.primaryA.HasError = false;
            this.primaryA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.primaryA, "primaryA");
            this.primaryA.Name = "primaryA";
            this.primaryA.Offline = false;
            this.primaryA.TabIndex = 3;
            this.primaryA.TabStop = true;
            this.primaryA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.primaryA.ToolTip = "";
            this.primaryA.UseVisualStyleBackColor = false;
            // 
            // consoleLabel8
            // 
            this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel8.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.PanelBackColor;
            this.consoleLabel8.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.TrebuchetBoldNavy;
            this.consoleLabel8.DecimalPlaces = -1;
            this.consoleLabel8.Exclusive = false;
            this.consoleLabel8.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.consoleLabel8.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
            this.consoleLabel8.Name = "consoleLabel8";
            this.consoleLabel8.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.E13;
            this.consoleLabel8.Offline = false;
            this.consoleLabel8.TabIndex = 1;
            this.consoleLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.consoleLabel8.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.GreenYellow;
            this.consoleLabel2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.InverseBackColor_HasError;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.MonospaceRed;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Courier New", 12F);
            this.consoleLabel2.ForeColor = System.Drawing.Color.Red;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.E13;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // BSMManualPlungerCtrl
            // 
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.moveForward);
            this.Controls.Add(this.moveBackward);
            this.Controls.Add(this.resultsPanel);
            this.Name = "BSMManualPlungerCtrl";
            this.Deactivate += new System.EventHandler(this.BSMHeadMaint_Deactivate);
            this.Activated += new System.EventHandler(this.BSMHeadMaint_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveBackward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AccumulatorBText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrimaryBText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccumulatorAText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrimaryAText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accumulatorB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accumulatorA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        protected override System.Collections.Queue GetStatusAndData()
        {
            // Builds a new one-element queue on each call, holding the pump status XML read from
            // the remote object at that moment.
            Queue qStatusAndData = new Queue();

            qStatusAndData.Enqueue(iRemote.PumpStatusXml);

            return qStatusAndData;
        }

        /// <summary>
        /// The A side maps to VHPPumpA and the B side to VHPPumpB, the primary to the left plunger
        /// and the accumulator to the right. Accumulator B is
        /// the fallback whenever none of the first three buttons is checked, so both ref arguments
        /// are always assigned.
        /// </summary>
        private void GetSelectedHead(ref VHPRmtCmdPumpEnum pump, ref VHPRmtCmdPlungerEnum plunger)
        {
            // The checks run in the order primaryA, accumulatorA, primaryB, and the first checked
            // one wins; primaryA starts checked from InitializeComponent, so before any user
            // choice the first branch applies.
            if(primaryA.Checked)
            {
                pump = VHPRmtCmdPumpEnum.VHPPumpA;
                plunger = VHPRmtCmdPlungerEnum.VHPLeftPlunger;
            }
            else if(accumulatorA.Checked)
            {
                pump = VHPRmtCmdPumpEnum.VHPPumpA;
                plunger = VHPRmtCmdPlungerEnum.VHPRightPlunger;
            }
            else if(primaryB.Checked)
            {
                pump = VHPRmtCmdPumpEnum.VHPPumpB;
                plunger = VHPRmtCmdPlungerEnum.VHPLeftPlunger;
            }
            else
            {
                pump = VHPRmtCmdPumpEnum.VHPPumpB;
                plunger = VHPRmtCmdPlungerEnum.VHPRightPlunger;
            }
        }

        private void moveForward_Click(object sender, System.EventArgs e)
        {
            // These starting values are placeholders: C# requires ref arguments to be definitely
            // assigned, and GetSelectedHead overwrites both in every branch.
            VHPRmtCmdPumpEnum pump = VHPRmtCmdPumpEnum.VHPPumpA;
            VHPRmtCmdPlungerEnum plunger = VHPRmtCmdPlungerEnum.VHPLeftPlunger;

            GetSelectedHead(ref pump, ref plunger);
            // Forward sends VHPDirectionForward and backward sends VHPDirectionBackward. The label changes only
            // after MovePlunger returns, so if the move throws, the last recorded move stays on
            // screen.
            BSMGlobals.Compat(iRemote.Name).MovePlunger(pump, plunger, VHPRmtCmdDirectionEnum.VHPDirectionForward);
            string s = Resources.GetString("BSMManualPlungerCtrl_Forward");
            // For example, with accumulatorB checked, GetSelectedHead yields PumpB and the right
            // plunger, so both else branches run and AccumulatorBText shows the forward text.
            if (pump == VHPRmtCmdPumpEnum.VHPPumpA)
            {
                if (plunger == VHPRmtCmdPlungerEnum.VHPLeftPlunger)
                    PrimaryAText.Text = s;
                else
                    AccumulatorAText.Text = s;
            }
            else
            {
                if (plunger == VHPRmtCmdPlungerEnum.VHPLeftPlunger)
                    PrimaryBText.Text = s;
                else
                    AccumulatorBText.Text = s;
            }
        }

        private void moveBackward_Click(object sender, System.EventArgs e)
        {
            VHPRmtCmdPumpEnum pump = VHPRmtCmdPumpEnum.VHPPumpA;
            VHPRmtCmdPlungerEnum plunger = VHPRmtCmdPlungerEnum.VHPLeftPlunger;

            GetSelectedHead(ref pump, ref plunger);

            BSMGlobals.Compat(iRemote.Name).MovePlunger(pump, plunger, VHPRmtCmdDirectionEnum.VHPDirectionBackward);
            // Only the direction and the resource key differ from moveForward_Click, so any change
            // to the head-to-label mapping has to be made in both handlers.
            string s = Resources.GetString("BSMManualPlungerCtrl_Backward");
            if (pump == VHPRmtCmdPumpEnum.VHPPumpA)
            {
                if (plunger == VHPRmtCmdPlungerEnum.VHPLeftPlunger)
                    PrimaryAText.Text = s;
                else
                    AccumulatorAText.Text = s;
            }
            else
            {
                if (plunger == VHPRmtCmdPlungerEnum.VHPLeftPlunger)
                    PrimaryBText.Text = s;
                else
                    AccumulatorBText.Text = s;
            }
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            // closeButton is both AcceptButton and CancelButton, so Enter and Escape also reach
            // this reset, and its DialogResult of Cancel closes a modal dialog.
            iRemote.ResetPump();
        }

        private void BSMHeadMaint_Activated(object sender, System.EventArgs e)
        {
            // The current help ID is read into the fields before SetHelpID replaces it with this
            // dialog's topic; reversing the two calls would save this dialog's own topic instead.
            F1HelpFilter.GetHelpID(ref filename, ref keyword);
            F1HelpFilter.SetHelpID(this, BSMGlobals.HelpFile,"Maintaining_the_Binary_Solvent_Manager/Maintaining_the_pump_heads.htm");
        }

        private void BSMHeadMaint_Deactivate(object sender, System.EventArgs e)
        {
            // Restores the pair saved at activation; if no activation has run yet, both fields are
            // still null.
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }
   }
}
