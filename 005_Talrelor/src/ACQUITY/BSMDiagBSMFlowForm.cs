/*
 * Shows a modal dialog that edits either a system flow rate with a two-solvent percentage split,
 * or two separate head flow rates, depending on EditMode. Callers set EditMode, Nano and the text
 * properties before showing it, and Activated then sets visibility, decimal places, ranges and
 * initial focus for that mode. The Validating handlers check each value box as focus leaves it,
 * and in system mode they rewrite the other box so the pair sums to 100. OK parses all three
 * values and closes with DialogResult.OK only when they pass the mode's checks. The toolbar's
 * actions use skipValidation to suppress one validation pass.
 */
namespace Talrelor.ACQUITY 
{ 
	using System; 
	using System.Drawing; 
	using System.Globalization; 
	using System.Windows.Forms; 
	
    /// <summary>
    /// Dialog for editing solvent composition and flow rate.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class BSMDiagBSMFlowForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selector argument indicating whether we are editing the system flow specification,
        /// or the pump head composition specification.
        /// </summary>
        public enum Mode { 
            /// <summary>
            /// Observe or edit overall solvent flow rate.
            /// </summary>
            System, 
            
            /// <summary>
            /// Observe or edit pump head solvent flow rate.
            /// </summary>
            Head 
        };
        /// <summary>
        /// Set through EditMode and read by Activated, the validators and the OK check to decide
        /// whether the two boxes hold percentages or flow rates.
        /// </summary>
        private Mode editMode = Mode.System;
        /// <summary>
        /// Set by the toolbar's cancel and help actions; the next Validating handler to run returns
        /// at once and clears it, so it suppresses only one validation.
        /// </summary>
        private bool skipValidation = false;


		
        private Talrelor.ACQUITY.ConsoleLabel label4;
        private Talrelor.ACQUITY.ConsoleLabel label7;
        private Talrelor.ACQUITY.ConsoleLabel unitsB;
        private Talrelor.ACQUITY.ConsoleLabel unitsA;
        private Talrelor.ACQUITY.ConsoleLabel systemFlowPrompt;
        private Talrelor.ACQUITY.ConsoleLabel systemFlowUnits;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private Talrelor.ACQUITY.ConsoleTextBox flowBox;
		private Talrelor.ACQUITY.ConsoleTextBox pctBox1;
		private Talrelor.ACQUITY.ConsoleTextBox pctBox2;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Max Flow rate.
        /// </summary>
        protected float MaxFlowRate = 2.0f;
        /// <summary>
        /// Min Flow rate.
        /// </summary>
        protected float MinFlowRate = 0.0f;

        /// <summary>
        /// True when the nano flow range is in use.
        /// </summary>
        private bool isNano;

        /// <summary>
        /// Chosen by SetFocus; when null, Activated falls back to flowBox in system mode or pctBox1
        /// in head mode and keeps that choice.
        /// </summary>
        private TextBox initialFocusControl;

        /// <summary>
        /// Help ID saved from F1HelpFilter on activation and restored on deactivation.
        /// </summary>
        private string filename, keyword;

        //added for F1 help support
        private IdentityInfo identityInfo = Identity.Info();

        /// <summary>
        /// The keyword for F1 help
        /// </summary>
        protected string helpKeyword = null;
        private ParameterToolbar toolBar1;

        /// <summary>
        /// Initializes a new instance of the <see cref="BSMDiagBSMFlowForm"/> class.
        /// </summary>
        public BSMDiagBSMFlowForm()
        {
            // Any exception during setup is swallowed, so a failure leaves the form partly set up
            // instead of propagating to the caller.
            try
            {
                InitializeComponent();
                
                helpFile = BSMGlobals.HelpFile;
                //alter flow max for Binary Solvent Manager
                helpKeyword = identityInfo.HelpKeyword("Preparing_the_Binary_Solvent_Manager/specifying_solvent_composition_and_flow_rate.htm");
                // Head-mode upper limit, and the flowBox maximum when Nano is set to false.
                MaxFlowRate = 2.0f;

                // The mouse position is converted into this form's client coordinates; if both are
                // non-negative, the form is centred horizontally on that point and placed 16
                // pixels below it, e.g. point (300,200) with width 240 gives location (180,216).
                Point temp = this.PointToClient(Control.MousePosition);
                if (temp.X >= 0 && temp.Y >= 0) this.Location = new Point(temp.X - this.Width / 2, temp.Y + 16);
            }
			catch ( Exception )
			{
			}
			return;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
			// Exceptions from disposal are swallowed so closing the dialog never throws from here.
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
			catch ( Exception )
			{
			}
			return;
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSMDiagBSMFlowForm));
            this.systemFlowPrompt = new Talrelor.ACQUITY.ConsoleLabel();
            this.label4 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label7 = new Talrelor.ACQUITY.ConsoleLabel();
            this.systemFlowUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.unitsB = new Talrelor.ACQUITY.ConsoleLabel();
            this.unitsA = new Talrelor.ACQUITY.ConsoleLabel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.flowBox = new Talrelor.ACQUITY.ConsoleTextBox();
            this.pctBox1 = new Talrelor.ACQUITY.ConsoleTextBox();
            this.pctBox2 = new Talrelor.ACQUITY.ConsoleTextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolBar1 = new ParameterToolbar();
            ((System.ComponentModel.ISupportInitialize)(this.systemFlowPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemFlowUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // systemFlowPrompt
            // 
            this.systemFlowPrompt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.systemFlowPrompt.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.XPColor;
            this.systemFlowPrompt.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.NotSet;
            this.systemFlowPrompt.DecimalPlaces = -1;
            this.systemFlowPrompt.Exclusive = false;
            resources.ApplyResources(this.systemFlowPrompt, "systemFlowPrompt");
            this.systemFlowPrompt.ForeColor = System.Drawing.Color.Navy;
            this.systemFlowPrompt.Name = "systemFlowPrompt";
            this.systemFlowPrompt.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.systemFlowPrompt.Offline = false;
            this.systemFlowPrompt.WordWrap = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.label4.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.XPColor;
            this.label4.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.NotSet;
            this.label4.DecimalPlaces = -1;
            this.label4.Exclusive = false;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Name = "label4";
            this.label4.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.label4.Offline = false;
            this.label4.WordWrap = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.label7.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.XPColor;
            this.label7.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.NotSet;
            this.label7.DecimalPlaces = -1;
            this.label7.Exclusive = false;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Name = "label7";
            this.label7.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.label7.Offline = false;
            this.label7.WordWrap = false;
            // 
            // systemFlowUnits
            // 
            this.systemFlowUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.systemFlowUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.XPColor;
            this.systemFlowUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.systemFlowUnits.DecimalPlaces = -1;
            this.systemFlowUnits.Exclusive = false;
            resources.ApplyResources(this.systemFlowUnits, "systemFlowUnits");
            this.systemFlowUnits.ForeColor = System.Drawing.Color.Navy;
            this.systemFlowUnits.Name = "systemFlowUnits";
            this.systemFlowUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.systemFlowUnits.Offline = false;
            this.systemFlowUnits.WordWrap = false;
            // 
            // unitsB
            // 
            this.unitsB.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.unitsB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.XPColor;
            this.unitsB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.unitsB.DecimalPlaces = -1;
            this.unitsB.Exclusive = false;
            resources.ApplyResources(this.unitsB, "unitsB");
            this.unitsB.ForeColor = System.Drawing.Color.Navy;
            this.unitsB.Name = "unitsB";
            this.unitsB.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.unitsB.Offline = false;
            this.unitsB.WordWrap = false;
            // 
            // unitsA
            // 
            this.unitsA.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.unitsA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.XPColor;
            this.unitsA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.unitsA.DecimalPlaces = -1;
            this.unitsA.Exclusive = false;
            resources.ApplyResources(this.unitsA, "unitsA");
            this.unitsA.ForeColor = System.Drawing.Color.Navy;
            this.unitsA.Name = "unitsA";
            this.unitsA.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.unitsA.Offline = false;
            this.unitsA.WordWrap = false;
            // 
            // cancelButton
            // 
            this.cancelButton.CausesValidation = false;
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(204)));
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(204)));
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // flowBox
            // 
            this.flowBox.BackColor = System.Drawing.Color.White;
            this.flowBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.FixedColor;
            this.flowBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.flowBox.DecimalPlaces = 3;
            this.flowBox.Exclusive = false;
            resources.ApplyResources(this.flowBox, "flowBox");
            this.flowBox.ForeColor = System.Drawing.Color.Navy;
            this.flowBox.HasError = false;
            this.flowBox.InitializationType = Talrelor.ACQUITY.ConsoleTextBox.InitializationTypeEnum.None;
            this.flowBox.InvariantText = "0.000";
            this.flowBox.Maximum = 100F;
            this.flowBox.Minimum = 0F;
            this.flowBox.Name = "flowBox";
            this.flowBox.OffIsZero = false;
            this.flowBox.Offline = false;
            this.flowBox.ToolTip = "";
            this.flowBox.ValidationElement = null;
            this.flowBox.ValidationSchema = null;
            this.flowBox.ValidationXPath = null;
            this.flowBox.Value = 0F;
            // 
            // pctBox1
            // 
            this.pctBox1.BackColor = System.Drawing.Color.White;
            this.pctBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctBox1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.FixedColor;
            this.pctBox1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.pctBox1.Exclusive = false;
            resources.ApplyResources(this.pctBox1, "pctBox1");
            this.pctBox1.ForeColor = System.Drawing.Color.Navy;
            this.pctBox1.HasError = false;
            this.pctBox1.InitializationType = Talrelor.ACQUITY.ConsoleTextBox.InitializationTypeEnum.None;
            this.pctBox1.InvariantText = "0.0";
            this.pctBox1.Maximum = 100F;
            this.pctBox1.Minimum = 0F;
            this.pctBox1.Name = "pctBox1";
            this.pctBox1.OffIsZero = false;
            this.pctBox1.Offline = false;
            this.pctBox1.ToolTip = "";
            this.pctBox1.ValidationElement = null;
            this.pctBox1.ValidationSchema = null;
            this.pctBox1.ValidationXPath = null;
            this.pctBox1.Value = 0F;
            this.pctBox1.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox1_Validating);
            // 
            // pctBox2
            // 
            this.pctBox2.BackColor = System.Drawing.Color.White;
            this.pctBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctBox2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.FixedColor;
            this.pctBox2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.pctBox2.Exclusive = false;
            resources.ApplyResources(this.pctBox2, "pctBox2");
            this.pctBox2.ForeColor = System.Drawing.Color.Navy;
            this.pctBox2.HasError = false;
            this.pctBox2.InitializationType = Talrelor.ACQUITY.ConsoleTextBox.InitializationTypeEnum.None;
            this.pctBox2.InvariantText = "0.0";
            this.pctBox2.Maximum = 100F;
            this.pctBox2.Minimum = 0F;
            this.pctBox2.Name = "pctBox2";
            this.pctBox2.OffIsZero = false;
            this.pctBox2.Offline = false;
            this.pctBox2.ToolTip = "";
            this.pctBox2.ValidationElement = null;
            this.pctBox2.ValidationSchema = null;
            this.pctBox2.ValidationXPath = null;
            this.pctBox2.Value = 0F;
            this.pctBox2.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox2_Validating);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // toolBar1
            // 
            resources.ApplyResources(this.toolBar1, "toolBar1");
            this.toolBar1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.toolBar1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.toolBar1.CausesValidation = false;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.TabStop = false;
            this.toolBar1.Click += new System.EventHandler(this.toolBar1_Click);
            // 
            // BSMDiagBSMFlowForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.pctBox2);
            this.Controls.Add(this.pctBox1);
            this.Controls.Add(this.flowBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.unitsA);
            this.Controls.Add(this.unitsB);
            this.Controls.Add(this.systemFlowUnits);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.systemFlowPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BSMDiagBSMFlowForm";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.BSMDiagBSMFlowForm_Activated);
            this.Deactivate += new System.EventHandler(this.BSMDiagBSMFlowForm_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.systemFlowPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemFlowUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Eventhandlers
        
        /// <summary>
        /// Final check before closing; it shows no message, so a failed check just leaves the
        /// dialog open.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
		{
			bool readyToClose = true;
            try
            {
                double flow;
                double pct1;
                double pct2;
                
                // The Pct1, Pct2 and Flow getters throw when their box reports an error; that
                // exception is caught below and keeps the dialog open.
                bool pct1Parsed = Double.TryParse(this.Pct1, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out pct1);
                bool pct2Parsed = Double.TryParse(this.Pct2, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out pct2);
                bool flowParsed = Double.TryParse(this.Flow, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out flow);
           
                
                if (!pct1Parsed)
                    readyToClose = false;

                if (!pct2Parsed)
                    readyToClose = false;

                // The flow value is checked only for parsing, not for range.
                if (!flowParsed)
                    readyToClose = false;

                //validate if out of range
                if (this.editMode == Mode.System)
                {
                    // System mode needs the two percentages to sum exactly to 100: 60 + 40 passes,
                    // 60.1 + 40 fails.
                    if (pct1 + pct2 != 100)
                        readyToClose = false;
                }
                // In head mode without nano, the two head flows together may not exceed
                // MaxFlowRate: 1.2 + 0.8 = 2.0 passes, 1.5 + 0.6 fails; nano mode has no sum check
                // here.
                if (!this.Nano)
                {
                    if (this.editMode == Mode.Head)
                        if ((pct1 + pct2 > this.MaxFlowRate))
                            readyToClose = false;
                }
            }
            catch (Exception )
            {
                // Any failure, including an out-of-range box, counts as not ready.
                readyToClose = false;
            }

			if (readyToClose) 
			{
				this.DialogResult = DialogResult.OK;
                this.Close();
			}
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Closes without any parsing or checks.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

		/// <summary>
		/// Runs as focus leaves pctBox1; setting e.Cancel keeps focus in the box.
		/// </summary>
		private void pctBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.skipValidation) 
			{
				this.skipValidation = false;
				return;
			}
			
			try
			{

                // Throws if the box has an error or the text does not parse; either way the catch
                // cancels the focus change.
                float value1 = Convert.ToSingle(this.Pct1, NumberFormatInfo.InvariantInfo);
				
				if (this.editMode == Mode.System)
				{
					if ((value1 < 0f) || (value1 > 100f))
					{
						throw new Exception(Resources.GetString("BSMDiagFlowForm_CompositionRangeError"));
					}
					// Keeps the pair at 100 by rewriting the other box, e.g. 35 entered gives
					// pctBox2 "65".
					float value2 = 100F - value1;
                    this.Pct2 = value2.ToString(NumberFormatInfo.InvariantInfo);
				}
				else
				{

					// In head mode the value is a flow rate, allowed from MinFlowRate up to the
					// nano or standard maximum.
					float maxRange = this.Nano ? BSMGlobals.MaxNanoFlowRate : this.MaxFlowRate;
					if ((value1 < this.MinFlowRate) || (value1 > maxRange))
					{
						throw new Exception(String.Format(Resources.GetString("BSMDiagFlowForm_FlowRangeError"), maxRange));
					}
				}
			} 
			catch (Exception) 
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Mirror of pctBox1_Validating, rewriting pctBox1 instead.
		/// </summary>
		private void pctBox2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.skipValidation) 
			{
				this.skipValidation = false;
				return;
			}
			try
			{
                float value2 = Convert.ToSingle(this.Pct2, NumberFormatInfo.InvariantInfo);
				if (this.editMode == Mode.System)
				{
					if ((value2 < 0f) || (value2 > 100f))
					{
						throw new Exception(Resources.GetString("BSMDiagFlowForm_CompositionRangeError"));
					}
					// For example 72.5 entered gives pctBox1 "27.5".
					float value1 = 100F - value2;
                    this.Pct1 = value1.ToString(NumberFormatInfo.InvariantInfo);
				}
				else
				{

					float maxRange = this.Nano ? BSMGlobals.MaxNanoFlowRate : this.MaxFlowRate ;
					if ((value2 < this.MinFlowRate) || (value2 > maxRange))
					{
                        throw new Exception(string.Format(Resources.GetString("BSMDiagFlowForm_FlowRangeError"), maxRange));
					}
				}
			} 
			catch (Exception) 
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Runs on every activation, so layout, ranges and focus are reapplied each time the form
		/// regains activation.
		/// </summary>
		private void BSMDiagBSMFlowForm_Activated(object sender, System.EventArgs e)
		{
			if (this.editMode == Mode.System)
			{
                systemFlowPrompt.Visible = true;
                flowBox.Visible = true;
                systemFlowUnits.Visible = true;
                this.Text = Resources.GetString("BSMDiagFlowForm_SystemCaption");
                this.unitsA.Text = this.unitsB.Text = Resources.GetString("BSMDiagFlowForm_SystemUnits");
				// Percentages use one decimal place and the range 0 to 100.
				this.pctBox1.DecimalPlaces = this.pctBox2.DecimalPlaces = 1;
				this.pctBox1.Minimum = 0F;
				this.pctBox1.Maximum = 100F;
				this.pctBox2.Minimum = 0F;
				this.pctBox2.Maximum = 100F;
				if (this.initialFocusControl == null) 
					this.initialFocusControl = this.flowBox;
				this.initialFocusControl.SelectAll(); 
				this.initialFocusControl.Focus();
			}
			else
			{
				systemFlowPrompt.Visible = false;
				flowBox.Visible = false;
				systemFlowUnits.Visible = false;
				this.Text = Resources.GetString("BSMDiagFlowForm_HeadCaption");
				// Head mode reuses the flow unit text that the Nano setter put into
				// systemFlowUnits.
				this.unitsA.Text = this.unitsB.Text = this.systemFlowUnits.Text;
                // Head flows use three decimal places and the flow range for the current Nano
                // setting.
                this.pctBox1.DecimalPlaces = this.pctBox2.DecimalPlaces = 3;
				this.pctBox1.Minimum = this.MinFlowRate;
                this.pctBox1.Maximum = (this.Nano) ? BSMGlobals.MaxNanoFlowRate : this.MaxFlowRate;
				this.pctBox2.Minimum = this.MinFlowRate;
                this.pctBox2.Maximum = (this.Nano) ? BSMGlobals.MaxNanoFlowRate : this.MaxFlowRate;
				if (this.initialFocusControl == null) 
					this.initialFocusControl = this.pctBox1;
				this.initialFocusControl.SelectAll(); 
				this.initialFocusControl.Focus();
			}

			// Saves the current help ID before installing this form's topic; Deactivate puts the
			// saved one back.
			F1HelpFilter.GetHelpID(ref filename, ref keyword);
			F1HelpFilter.SetHelpID(this, helpFile, "Maintaining_the_Binary_Solvent_Manager/determining_the_status_of_binary_solvent_manager.htm");
		}
		
		/// <summary>
		/// The toolbar's Tag string selects the action; an unknown tag does nothing.
		/// </summary>
		private void toolBar1_Click(object sender, System.EventArgs e)
		{
			ParameterToolbar toolBar = sender as ParameterToolbar;
			if (toolBar != null) 
			{
				switch( (string) toolBar.Tag )
				{
					case "ok":
						this.skipValidation = false;
						// Focusing okButton first moves focus off any text box, which triggers
						// that box's validation before the OK check runs.
						this.okButton.Focus();
						this.okButton_Click(sender, null);
						break;
					case "cancel":
						// The next validation, such as one triggered while the form closes with an
						// invalid entry, is skipped once.
						this.skipValidation = true;
						this.cancelButton_Click(sender, null);
						break;
					case "help":
						this.skipValidation = true;
						F1HelpFilter.ShowContextHelp();
						break;
				}
			}
		} 
        #endregion

        #region Properties


        /// <summary>
        /// Gets or sets the pct1.
        /// </summary>
        /// <value>The pct1.</value>
        public string Pct1
        {
            // Trailing percent signs are stripped, e.g. "45.0%" becomes "45.0".
            set { pctBox1.InvariantText = value.TrimEnd('%');}
            get
            {
                // An out-of-range box makes the getter throw, with a message formatted with the
                // current maximum flow rate.
                if (pctBox1.HasError)
                {
                    // out of range; throw exception
                    float allows_Max = (this.Nano) ? BSMGlobals.MaxNanoFlowRate : this.MaxFlowRate;
                    throw new Exception(string.Format(Resources.GetString("BSMDiagFlowForm_FlowRangeError"), allows_Max));
                }
                return pctBox1.InvariantText;
            }
        }

        /// <summary>
        /// Gets or sets the pct2.
        /// </summary>
        /// <value>The pct2.</value>
        public string Pct2
        {
            set { pctBox2.InvariantText = value.TrimEnd('%');}
            get
            {
                if (pctBox2.HasError)
                {
                    // out of range; throw exception
                    float allows_Max = (this.Nano) ? BSMGlobals.MaxNanoFlowRate : this.MaxFlowRate;
                    throw new Exception(string.Format(Resources.GetString("BSMDiagFlowForm_FlowRangeError"), allows_Max));
                }
                return pctBox2.InvariantText;
            }
        }

        /// <summary>
        /// Gets or sets the flow.
        /// </summary>
        /// <value>The flow.</value>
        public string Flow
        {
            // Unlike Pct1 and Pct2, the value is stored without trimming.
            set { flowBox.InvariantText = value; }
            get
            {
                if (flowBox.HasError)
                {
                    float allows_Max = (this.Nano) ? BSMGlobals.MaxNanoFlowRate : this.MaxFlowRate;
                    throw new Exception(string.Format(Resources.GetString("BSMDiagFlowForm_FlowRangeError"), allows_Max));
                }
                return flowBox.InvariantText;
            }
        }

        /// <summary>
        /// Gets or sets the edit mode.
        /// </summary>
        /// <value>The edit mode.</value>
        public int EditMode
        {
            get { return (int)this.editMode; }
            set 
            { 
                // Decimal places change at once; Activated sets them again along with the ranges.
                this.editMode = (Mode) value;
                if (this.editMode == Mode.Head)
                {
                    this.pctBox1.DecimalPlaces = this.pctBox2.DecimalPlaces = 3;
                }
                else
                {
                    this.pctBox1.DecimalPlaces = this.pctBox2.DecimalPlaces = 1;
                }
            }
        }




        /// <summary>
        /// Sets the focus.
        /// </summary>
        /// <param name="controlName">Name of the control.</param>
        public void SetFocus(string controlName) 
		{
			// Cleared first, so a name that matches no text box restores the mode's default focus
			// on the next activation.
			this.initialFocusControl = null;
            foreach (Control textBox in this.Controls) 
            {
                // Only direct child TextBox controls are searched, matched by Name.
                if ((textBox is TextBox) && (textBox.Name == controlName))
                {
                    this.initialFocusControl = (TextBox)textBox;
                    break;
                }
            }
		}

		private void BSMDiagBSMFlowForm_Deactivate(object sender, System.EventArgs e)
		{
			F1HelpFilter.SetPreviousHelpID(filename, keyword);
		}

        /// <summary>
        /// Gets or sets the system flow.
        /// </summary>
        /// <value>The system flow.</value>
        public string SystemFlow
        {
            // Unlike Flow, this getter never throws on a box error.
            get { return this.flowBox.InvariantText; }
            set { this.flowBox.InvariantText = value; }
        }

        /// <summary>
        /// Gets or sets the solvent1.
        /// </summary>
        /// <value>The solvent1.</value>
        public string Solvent1
        {
            // No trimming and no error check, unlike Pct1.
            get { return this.pctBox1.InvariantText; }
            set { this.pctBox1.InvariantText = value; }
        }

        /// <summary>
        /// Gets or sets the solvent2.
        /// </summary>
        /// <value>The solvent2.</value>
        public string Solvent2
        {
            get { return this.pctBox2.InvariantText; }
            set { this.pctBox2.InvariantText = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="BSMDiagBSMFlowForm"/> is nano.
        /// </summary>
        /// <value><c>true</c> if nano; otherwise, <c>false</c>.</value>
        public bool Nano
        {
            set
            {
                // Set this before the form activates: Activated reads Nano for head ranges and
                // copies systemFlowUnits.Text into the unit labels.
                this.isNano = value; 
                if (this.isNano)
                {
                    this.systemFlowUnits.Text = Resources.GetString("BSMControlPanel_NanoFlowUnits");
                    // In nano mode the flowBox maximum comes from BSMGlobals instead of
                    // MaxFlowRate.
                    this.flowBox.Maximum = BSMGlobals.MaxNanoFlowRate;
                }
                else
                {
                    this.systemFlowUnits.Text = Resources.GetString("BSMControlPanel_FlowUnits");
                    this.flowBox.Maximum = this.MaxFlowRate;
                }
            }
            get { return this.isNano; }
        }
        #endregion

        /// <summary>
        /// Assigned in each constructor and passed to F1HelpFilter in Activated.
        /// </summary>
        private static string helpFile = null;
    }
}
