using Talrelor.ACQUITY.CompactUtilities;

namespace Talrelor.ACQUITY
{
    partial class CoreBSMControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreBSMControl));
            this.crl_State = new ControllerReadbackLabel(this.components);
            this.cl_PressureUnits = new ControllerLabel(this.components);
            this.cl_FlowUnits = new ControllerLabel(this.components);
            this.cl_PercentSymA = new ControllerLabel(this.components);
            this.cl_PercentSymB = new ControllerLabel(this.components);
            this.crl_PressureStatus = new ControllerReadbackLabel(this.components);
            this.cwl_FlowStatus = new ControllerWritableLabel();
            this.csl_PumpAStatus = new ControllerSelectorLabel(this.components);
            this.csl_PumpBStatus = new ControllerSelectorLabel(this.components);
            this.cwl_CompA = new ControllerWritableLabel();
            this.cwl_CompB = new ControllerWritableLabel();
            this.lsc_Flow = new Talrelor.ACQUITY.CompactUtilities.LEDStatusControl();
            this.cp_EntryPanel = new ControlPanel(this.components);
            this.cp_EntryPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // crl_State
            // 
            this.crl_State.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crl_State.BackStyle = BackgroundStyleType.FillBorder;
            resources.ApplyResources(this.crl_State, "crl_State");
            this.crl_State.FontStyle = FontStyleType.INValWarnBy2;
            this.crl_State.Name = "crl_State";
            this.crl_State.UpdateText = true;
            // 
            // cl_PressureUnits
            // 
            this.cl_PressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_PressureUnits.BackStyle = BackgroundStyleType.NoBackground;
            resources.ApplyResources(this.cl_PressureUnits, "cl_PressureUnits");
            this.cl_PressureUnits.FontStyle = FontStyleType.MatchText;
            this.cl_PressureUnits.Name = "cl_PressureUnits";
            // 
            // cl_FlowUnits
            // 
            this.cl_FlowUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_FlowUnits.BackStyle = BackgroundStyleType.NoBackground;
            resources.ApplyResources(this.cl_FlowUnits, "cl_FlowUnits");
            this.cl_FlowUnits.FontStyle = FontStyleType.MatchText;
            this.cl_FlowUnits.Name = "cl_FlowUnits";
            // 
            // cl_PercentSymA
            // 
            this.cl_PercentSymA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_PercentSymA.BackStyle = BackgroundStyleType.NoBackground;
            resources.ApplyResources(this.cl_PercentSymA, "cl_PercentSymA");
            this.cl_PercentSymA.FontStyle = FontStyleType.MatchText;
            this.cl_PercentSymA.Name = "cl_PercentSymA";
            // 
            // cl_PercentSymB
            // 
            this.cl_PercentSymB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_PercentSymB.BackStyle = BackgroundStyleType.NoBackground;
            resources.ApplyResources(this.cl_PercentSymB, "cl_PercentSymB");
            this.cl_PercentSymB.FontStyle = FontStyleType.MatchText;
            this.cl_PercentSymB.Name = "cl_PercentSymB";
            // 
            // crl_PressureStatus
            // 
            this.crl_PressureStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crl_PressureStatus.BackStyle = BackgroundStyleType.NoBackground;
            resources.ApplyResources(this.crl_PressureStatus, "crl_PressureStatus");
            this.crl_PressureStatus.FontStyle = FontStyleType.IVal0Warn2xWarnFlash;
            this.crl_PressureStatus.Name = "crl_PressureStatus";
            this.crl_PressureStatus.UpdateText = true;
            // 
            // cwl_FlowStatus
            // 
            this.cwl_FlowStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cwl_FlowStatus.BackStyle = BackgroundStyleType.NoBackground;
            this.cwl_FlowStatus.ControlTabIndex = new System.Drawing.Point(0, 1);
            resources.ApplyResources(this.cwl_FlowStatus, "cwl_FlowStatus");
            this.cwl_FlowStatus.FontStyle = FontStyleType.Normal;
            this.cwl_FlowStatus.Maximum = 10D;
            this.cwl_FlowStatus.Minimum = 0D;
            this.cwl_FlowStatus.Name = "cwl_FlowStatus";
            this.cwl_FlowStatus.Precision = 3;
            this.cwl_FlowStatus.RangeExceptionValue = double.NaN;
            this.cwl_FlowStatus.TabStop = false;
            this.cwl_FlowStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.cwl_FlowStatus.UpdateText = true;
            this.cwl_FlowStatus.ZeroIsOff = false;
            // 
            // csl_PumpAStatus
            // 
            this.csl_PumpAStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.csl_PumpAStatus.BackStyle = BackgroundStyleType.NoBackground;
            this.csl_PumpAStatus.ControlTabIndex = new System.Drawing.Point(1, 0);
            resources.ApplyResources(this.csl_PumpAStatus, "csl_PumpAStatus");
            this.csl_PumpAStatus.FontStyle = FontStyleType.Normal;
            this.csl_PumpAStatus.Items.Add(resources.GetString("csl_PumpAStatus.Items"));
            this.csl_PumpAStatus.Items.Add(resources.GetString("csl_PumpAStatus.Items1"));
            this.csl_PumpAStatus.Name = "csl_PumpAStatus";
            this.csl_PumpAStatus.Selection = 0;
            this.csl_PumpAStatus.UpdateText = true;
            // 
            // csl_PumpBStatus
            // 
            this.csl_PumpBStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.csl_PumpBStatus.BackStyle = BackgroundStyleType.NoBackground;
            this.csl_PumpBStatus.ControlTabIndex = new System.Drawing.Point(1, 1);
            resources.ApplyResources(this.csl_PumpBStatus, "csl_PumpBStatus");
            this.csl_PumpBStatus.FontStyle = FontStyleType.Normal;
            this.csl_PumpBStatus.Items.Add(resources.GetString("csl_PumpBStatus.Items"));
            this.csl_PumpBStatus.Items.Add(resources.GetString("csl_PumpBStatus.Items1"));
            this.csl_PumpBStatus.Name = "csl_PumpBStatus";
            this.csl_PumpBStatus.Selection = 0;
            this.csl_PumpBStatus.UpdateText = true;
            // 
            // cwl_CompA
            // 
            this.cwl_CompA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cwl_CompA.BackStyle = BackgroundStyleType.NoBackground;
            this.cwl_CompA.ControlTabIndex = new System.Drawing.Point(2, 0);
            resources.ApplyResources(this.cwl_CompA, "cwl_CompA");
            this.cwl_CompA.FontStyle = FontStyleType.Normal;
            this.cwl_CompA.Maximum = 100D;
            this.cwl_CompA.Minimum = 0D;
            this.cwl_CompA.Name = "cwl_CompA";
            this.cwl_CompA.Precision = 1;
            this.cwl_CompA.RangeExceptionValue = double.NaN;
            this.cwl_CompA.TabStop = false;
            this.cwl_CompA.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.cwl_CompA.UpdateText = true;
            this.cwl_CompA.ZeroIsOff = false;
            this.cwl_CompA.ValueChanged += new ControllerWritableLabel.ValueChangedEventHandler(this.lbl_CompA_ValueChanged);
            // 
            // cwl_CompB
            // 
            this.cwl_CompB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cwl_CompB.BackStyle = BackgroundStyleType.NoBackground;
            this.cwl_CompB.ControlTabIndex = new System.Drawing.Point(2, 1);
            resources.ApplyResources(this.cwl_CompB, "cwl_CompB");
            this.cwl_CompB.FontStyle = FontStyleType.Normal;
            this.cwl_CompB.Maximum = 100D;
            this.cwl_CompB.Minimum = 0D;
            this.cwl_CompB.Name = "cwl_CompB";
            this.cwl_CompB.Precision = 1;
            this.cwl_CompB.RangeExceptionValue = double.NaN;
            this.cwl_CompB.TabStop = false;
            this.cwl_CompB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.cwl_CompB.UpdateText = true;
            this.cwl_CompB.ZeroIsOff = false;
            this.cwl_CompB.ValueChanged += new ControllerWritableLabel.ValueChangedEventHandler(this.lbl_CompB_ValueChanged);
            // 
            // lsc_Flow
            // 
            this.lsc_Flow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.lsc_Flow.CurrentLEDState = Talrelor.ACQUITY.CompactUtilities.LEDState.OFF;
            resources.ApplyResources(this.lsc_Flow, "lsc_Flow");
            this.lsc_Flow.Name = "lsc_Flow";
            // 
            // cp_EntryPanel
            // 
            this.cp_EntryPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cp_EntryPanel.BackStyle = BackgroundStyleType.FillBorder;
            this.cp_EntryPanel.BorderColor = System.Drawing.Color.Blue;
            this.cp_EntryPanel.ColorChanged = System.Drawing.Color.White;
            this.cp_EntryPanel.Controls.Add(this.cl_PercentSymB);
            this.cp_EntryPanel.Controls.Add(this.cl_PercentSymA);
            this.cp_EntryPanel.Controls.Add(this.cwl_FlowStatus);
            this.cp_EntryPanel.Controls.Add(this.cwl_CompB);
            this.cp_EntryPanel.Controls.Add(this.crl_PressureStatus);
            this.cp_EntryPanel.Controls.Add(this.cwl_CompA);
            this.cp_EntryPanel.Controls.Add(this.cl_FlowUnits);
            this.cp_EntryPanel.Controls.Add(this.csl_PumpBStatus);
            this.cp_EntryPanel.Controls.Add(this.cl_PressureUnits);
            this.cp_EntryPanel.Controls.Add(this.csl_PumpAStatus);
            this.cp_EntryPanel.CurrentValue = null;
            this.cp_EntryPanel.FontStyle = FontStyleType.Bold;
            resources.ApplyResources(this.cp_EntryPanel, "cp_EntryPanel");
            this.cp_EntryPanel.Name = "cp_EntryPanel";
            // 
            // CoreBSMControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cp_EntryPanel);
            this.Controls.Add(this.lsc_Flow);
            this.Controls.Add(this.crl_State);
            this.Name = "BSMControl";
            resources.ApplyResources(this, "$this");
            this.cp_EntryPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ControllerReadbackLabel crl_State;
        private ControllerLabel cl_PressureUnits;
        private ControllerLabel cl_FlowUnits;
        private ControllerLabel cl_PercentSymA;
        private ControllerLabel cl_PercentSymB;
        private ControllerReadbackLabel crl_PressureStatus;
        private ControllerWritableLabel cwl_FlowStatus;
        private ControllerSelectorLabel csl_PumpAStatus;
        private ControllerSelectorLabel csl_PumpBStatus;
        private ControllerWritableLabel cwl_CompA;
        private ControllerWritableLabel cwl_CompB;
        private Talrelor.ACQUITY.CompactUtilities.LEDStatusControl lsc_Flow;
        private ControlPanel cp_EntryPanel;
    }
}
