/*
 * Shows a pump's live status (flow, pressure, A/B composition, solvent selections and degasser
 * health) by reading a status XML string on each realtime update. The constructor that takes an
 * IRemoteBSM creates a RealtimeThread and subscribes two handlers. The fetch handler stores the
 * online state and role index and returns the status XML. The display handler parses that XML into
 * pumpRoot and fills the labels, so it relies on the fetch handler having run first. Clicking the
 * flow, percent or solvent labels opens a flow dialog focused on the field that was clicked.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Summary description for BSMStatusControl.
	/// </summary>
	public class BSMStatusControlLarge : StatusControl, IStatusControl
	{
		/// <summary>
		/// Created only by the IRemoteBSM constructor; the parameterless constructor leaves it
		/// null.
		/// </summary>
		private RealtimeThread realtimeThread = null;
		/// <summary>
		/// Root of the last status XML that parsed. It stays null until a non-empty status arrives,
		/// and MaintenanceThresholdExceededText reads it.
		/// </summary>
		private XmlNode pumpRoot = null;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;		
        private ConsoleLabel consoleLabel1;
        private PictureBox rightPointer;
        private PictureBox leftPointer;
		private ConsoleLabel label23;
        private ConsoleLabel pumpPressureBox;
		private ConsoleLabel flowBox;
		private ConsoleLabel pressureUnits;
		private ConsoleLabel flowUnits;
        protected ConsoleLabel solvent1;
        protected ConsoleLabel solvent2;
		private ConsoleLabel pct1Box;
		private ConsoleLabel pct2Box;
		private Talrelor.Controls.CounterControl compositionControl;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		/// <summary>
		/// Set by the fetch handler and applied to Offline by the display handler on the next
		/// update.
		/// </summary>
		private bool isOffline = false;
		private IRemoteBSM iRemoteBSM = null;
        private PictureBox degasserStatePictureBox;
        private IndicateDegasserState indicateDegasserState;
        private ToolTip degasserStateToolTip;
        /// <summary>
        /// Last degasser status string seen. The image is redrawn only when this changes, so the
        /// starting empty value makes the first non-empty status draw.
        /// </summary>
        private string previousDegasserHealthCheck = String.Empty;
        /// <summary>
        /// Copied from the remote on each fetch. Only role 0 pushes bottle labels.
        /// </summary>
        private int _RoleIndex = 0;
        /// <summary>
        ///  Create and Init the Plugin.  
        /// </summary>
        public BSMStatusControlLarge()
        {
            // Exceptions are logged and not rethrown, so a failed setup leaves a partly built
            // control instead of failing the caller.
            try
            {
                InitializeComponent();
                Customize();
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }
       
        /// <summary>
        ///  Process real time updates passed down from the Main thread.
        /// </summary>
        public BSMStatusControlLarge(IRemoteBSM iRemote)
        {
            try
            {
                iRemoteBSM = iRemote;
                
                InitializeComponent();

                // Built after InitializeComponent because it needs the picture box and tooltip
                // created there.
                indicateDegasserState = new IndicateDegasserState(degasserStatePictureBox, degasserStateToolTip);
                Customize();

                realtimeThread = new RealtimeThread(this);
        
                realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
                realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }
        /// <summary>
        /// Extension point for subclasses, called after InitializeComponent in both constructors.
        /// It does nothing here.
        /// </summary>
        protected virtual void Customize()
        {
        }
        /// <summary>
        /// Write-only. Each display update overwrites label23 with the role name or the default
        /// caption, so a value set here lasts only until then.
        /// </summary>
        public string PanelTitle
        {
            set
            {
                this.label23.TruncatedText = value;
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Updates are stopped and handlers removed before child controls are disposed.
                // Removing a new delegate works because delegates compare equal by target and
                // method.
                if (realtimeThread != null)
                {
                    realtimeThread.EnableUpdates = false;
                    realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
                    realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                }
                
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

		private void realtimeThread_RealTimeThreadEvent (out object statusObject)
		{
			// Stays null when there is no remote link or a call throws. The display handler then
			// skips the update.
			statusObject = null;

			try
			{
				if (iRemoteBSM != null)
				{
					this.isOffline = ! InstrumentGlobals<IRemoteBSM>.IsOnline(this.InstrumentID);

					statusObject = InstrumentGlobals<IRemoteBSM>.StatusXml(this.InstrumentID);

					this._RoleIndex = iRemoteBSM.RoleIndex;
				}
			}
			catch (Exception ex)
			{
				TraceLog.WriteException (ex);
			}
		}

        protected virtual void SetSolvent1Text(string value)
        {
            this.solvent1.Text = Resources.GetString("SolventAPrefix") + value;
        }

        protected virtual void SetSolvent2Text(string value)
        {
            this.solvent2.Text = Resources.GetString("SolventBPrefix") + value;
        }

        /// <summary>
        /// Runs with the object returned by the fetch handler. A null, empty or non-string status
        /// leaves all labels at their previous values.
        /// </summary>
        private void realtimeThread_DisplayStatusDataEvent (object statusObject)
		{
			try
			{
				if (String.IsNullOrEmpty( BSMGlobals.RoleName( this.InstrumentID ) )) label23.TruncatedText = Resources.GetString("BSMControlPanel_ACQUITYCaption");
				else label23.TruncatedText = BSMGlobals.RoleName( this.InstrumentID );

				if (! String.IsNullOrEmpty( statusObject as String ))
				{
					String xml = (String) statusObject;
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(xml);
					pumpRoot = doc.DocumentElement;

                    // Degasser state is shown only when BSMGlobals.IsServer171 accepts this
                    // instrument's name.
                    if (BSMGlobals.IsServer171(true, iRemoteBSM.Name))
                    {
                        string DegasserHealthCheckStatus = pumpRoot["DegasserHealthCheckStatus"].InnerText;

                        if (!this.previousDegasserHealthCheck.Equals(DegasserHealthCheckStatus))
                        {
                            this.previousDegasserHealthCheck = DegasserHealthCheckStatus;

                            IndicateDegasserState.DegasserStateEnum degasserState = indicateDegasserState.ReturnTheDegasserStateEnum(
                                DegasserHealthCheckStatus);
                            indicateDegasserState.ShowDegasserStateImage(degasserState);
                        }
                    }
					// Only the exact lowercase text "true" counts as exclusive.
					bool exclusive = (pumpRoot["IsExclusive"].InnerText == "true"); 
					this.Offline = isOffline;
					this.flowUnits.Text = pumpRoot["FlowUnits"].InnerText;

					// Exclusive changes only while online, so going offline keeps the last
					// exclusivity shown.
					if (! isOffline) this.Exclusive = exclusive;

					this.flowBox.Text = pumpRoot["Flow"].InnerText;
					// The flow text is also published through BSMGlobals.FlowRateText for other
					// code.
					BSMGlobals.FlowRateText = this.flowBox.Text;

					this.pct1Box.TruncatedText = pumpRoot["CompositionA"].InnerText;
					this.pct2Box.TruncatedText = pumpRoot["CompositionB"].InnerText;
					// Parsed with the invariant culture, so "32.5" reads the same in any locale.
					// The pointers follow B: at 0 only the left shows, at 100 only the right, and
					// at 40 both show.
					this.compositionControl.Value = Convert.ToSingle(pumpRoot["CompositionB"].InnerText,System.Globalization.NumberFormatInfo.InvariantInfo);
					leftPointer.Visible = compositionControl.Value < 100.0;
					rightPointer.Visible = compositionControl.Value > 0.0;

					this.pumpPressureBox.Text = Globals.LocalizePressure(pumpRoot["Pressure"].InnerText);
					this.pressureUnits.Text = Globals.PressureUnits;
					
                    SetSolvent1Text(pumpRoot["SolventSelectA"].InnerText);
                    SetSolvent2Text(pumpRoot["SolventSelectB"].InnerText);

                    // Only role 0 updates the shared bottle labels, using the texts that already
                    // carry the A/B prefixes.
                    if (this._RoleIndex == 0)
                        BottleFormManager.SetBottleLabels(this.solvent1.Text, this.solvent2.Text);
				}
			}
			catch (Exception ex)
			{
				TraceLog.WriteException (ex);
			}
		}

		/// <summary>
		/// Wired to flowBox, both solvent labels and both percent labels; GetFlowFocus tells them
		/// apart.
		/// </summary>
		protected void flowBox_Click(object sender, EventArgs e)
		{
			if (sender is Label) ShowSetFlow(sender as Label);
		}

		/// <summary>
		/// Returns false without a remote link, otherwise the dialog's own result. The using block
		/// disposes the form after it closes.
		/// </summary>
		public bool ShowSetFlow (Label sender)
		{
			if (this.iRemoteBSM != null)
			{
				using (AcquityBSMFlowForm myFlowForm = new AcquityBSMFlowForm(iRemoteBSM))
				{
					myFlowForm.Nano = false;

					BSMFlowForm.Input flowFocus = GetFlowFocus(sender);

					return myFlowForm.ShowSetFlow (flowFocus);
				}
			}
			else return false;
		}

		/// <summary>
		/// Maps the clicked label to the field the dialog focuses. Any other sender, flowBox
		/// included, falls back to Flow.
		/// </summary>
		private BSMFlowForm.Input GetFlowFocus(object sender)
		{
			BSMFlowForm.Input input = BSMFlowForm.Input.Flow;

			if (sender is Label)
			{
				if (sender == this.pct1Box) input = BSMFlowForm.Input.PercentA;
				else if (sender == this.pct2Box) input = BSMFlowForm.Input.PercentB;
				else if (sender == this.solvent1) input = BSMFlowForm.Input.SolventA;
				else if (sender == this.solvent2) input = BSMFlowForm.Input.SolventB;
			}

			return input;
		}
		private string instrumentID = "";
		/// <summary>
		/// Filled from the remote's Name once, then cached. An exception while reading it is
		/// swallowed and the stored value is returned, which stays empty until a read succeeds.
		/// </summary>
		public string InstrumentID
		{
			get
			{
				try
				{
					if (String.IsNullOrEmpty(this.instrumentID))
					{
						if (this.iRemoteBSM != null) this.instrumentID = this.iRemoteBSM.Name;
					}
				}
				catch
				{
				}

				return this.instrumentID;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSMStatusControlLarge));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.consoleLabel1 = new Talrelor.ACQUITY.ConsoleLabel();
            this.rightPointer = new System.Windows.Forms.PictureBox();
            this.leftPointer = new System.Windows.Forms.PictureBox();
            this.label23 = new Talrelor.ACQUITY.ConsoleLabel();
            this.pumpPressureBox = new Talrelor.ACQUITY.ConsoleLabel();
            this.flowBox = new Talrelor.ACQUITY.ConsoleLabel();
            this.pressureUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.flowUnits = new Talrelor.ACQUITY.ConsoleLabel();
            this.solvent1 = new Talrelor.ACQUITY.ConsoleLabel();
            this.solvent2 = new Talrelor.ACQUITY.ConsoleLabel();
            this.pct1Box = new Talrelor.ACQUITY.ConsoleLabel();
            this.pct2Box = new Talrelor.ACQUITY.ConsoleLabel();
            this.compositionControl = new Talrelor.Controls.CounterControl();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.degasserStatePictureBox = new System.Windows.Forms.PictureBox();
            this.degasserStateToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPointer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftPointer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compositionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.degasserStatePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.AccessibleDescription = "";
            this.consoleLabel1.AccessibleName = "";
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SteelBlue;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel1.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 153;
            this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.consoleLabel1.WordWrap = false;
            // 
            // rightPointer
            // 
            this.rightPointer.AccessibleDescription = "";
            this.rightPointer.AccessibleName = "";
            this.rightPointer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.rightPointer.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.rightPointer.Image = ((System.Drawing.Image)(resources.GetObject("rightPointer.Image")));
            this.rightPointer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.rightPointer, "rightPointer");
            this.rightPointer.Name = "rightPointer";
            this.rightPointer.TabIndex = 155;
            this.rightPointer.TabStop = false;
            // 
            // leftPointer
            // 
            this.leftPointer.AccessibleDescription = "";
            this.leftPointer.AccessibleName = "";
            this.leftPointer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.leftPointer.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.leftPointer.Image = ((System.Drawing.Image)(resources.GetObject("leftPointer.Image")));
            this.leftPointer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.leftPointer, "leftPointer");
            this.leftPointer.Name = "leftPointer";
            this.leftPointer.TabIndex = 154;
            this.leftPointer.TabStop = false;
            // 
            // label23
            // 
            this.label23.AccessibleDescription = "";
            this.label23.AccessibleName = "";
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label23.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.label23.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BoldSteelBlue;
            this.label23.DecimalPlaces = -1;
            this.label23.Exclusive = false;
            this.label23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label23.ForeColor = System.Drawing.Color.SlateGray;
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.label23.Offline = false;
            this.label23.TabIndex = 152;
            this.label23.WordWrap = false;
            // 
            // pumpPressureBox
            // 
            this.pumpPressureBox.AccessibleDescription = "";
            this.pumpPressureBox.AccessibleName = "";
            this.pumpPressureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pumpPressureBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.pumpPressureBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Uptime;
            this.pumpPressureBox.DecimalPlaces = 0;
            this.pumpPressureBox.Exclusive = false;
            this.pumpPressureBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pumpPressureBox.ForeColor = System.Drawing.Color.Silver;
            this.pumpPressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pumpPressureBox, "pumpPressureBox");
            this.pumpPressureBox.Name = "pumpPressureBox";
            this.pumpPressureBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.pumpPressureBox.Offline = true;
            this.pumpPressureBox.TabIndex = 146;
            this.pumpPressureBox.Tag = "Pump";
            this.pumpPressureBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pumpPressureBox.WordWrap = false;
            // 
            // flowBox
            // 
            this.flowBox.AccessibleDescription = "";
            this.flowBox.AccessibleName = "";
            this.flowBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.flowBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.flowBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Locked;
            this.flowBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.flowBox.DecimalPlaces = 3;
            this.flowBox.Exclusive = false;
            this.flowBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.flowBox.ForeColor = System.Drawing.Color.Silver;
            this.flowBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.flowBox, "flowBox");
            this.flowBox.Name = "flowBox";
            this.flowBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.flowBox.Offline = true;
            this.flowBox.TabIndex = 144;
            this.flowBox.Tag = "Pump";
            this.flowBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.flowBox.WordWrap = false;
            this.flowBox.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pressureUnits
            // 
            this.pressureUnits.AccessibleDescription = "";
            this.pressureUnits.AccessibleName = "";
            this.pressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.pressureUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SteelBlue;
            this.pressureUnits.DecimalPlaces = -1;
            this.pressureUnits.Exclusive = false;
            this.pressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pressureUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.pressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pressureUnits, "pressureUnits");
            this.pressureUnits.Name = "pressureUnits";
            this.pressureUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.pressureUnits.Offline = false;
            this.pressureUnits.TabIndex = 147;
            this.pressureUnits.WordWrap = false;
            // 
            // flowUnits
            // 
            this.flowUnits.AccessibleDescription = "";
            this.flowUnits.AccessibleName = "";
            this.flowUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.flowUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.flowUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SteelBlue;
            this.flowUnits.DecimalPlaces = -1;
            this.flowUnits.Exclusive = false;
            this.flowUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.flowUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.flowUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.flowUnits, "flowUnits");
            this.flowUnits.Name = "flowUnits";
            this.flowUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.flowUnits.Offline = false;
            this.flowUnits.TabIndex = 145;
            this.flowUnits.WordWrap = false;
            // 
            // solvent1
            // 
            this.solvent1.AccessibleDescription = "";
            this.solvent1.AccessibleName = "";
            this.solvent1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.solvent1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Locked;
            this.solvent1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.solvent1.DecimalPlaces = -1;
            this.solvent1.Exclusive = false;
            this.solvent1.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.solvent1.ForeColor = System.Drawing.Color.Silver;
            this.solvent1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent1, "solvent1");
            this.solvent1.Name = "solvent1";
            this.solvent1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.solvent1.Offline = true;
            this.solvent1.TabIndex = 148;
            this.solvent1.Tag = "Pump";
            this.solvent1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.solvent1.WordWrap = false;
            this.solvent1.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // solvent2
            // 
            this.solvent2.AccessibleDescription = "";
            this.solvent2.AccessibleName = "";
            this.solvent2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.solvent2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Locked;
            this.solvent2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.solvent2.DecimalPlaces = -1;
            this.solvent2.Exclusive = false;
            this.solvent2.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.solvent2.ForeColor = System.Drawing.Color.Silver;
            this.solvent2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent2, "solvent2");
            this.solvent2.Name = "solvent2";
            this.solvent2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.solvent2.Offline = true;
            this.solvent2.TabIndex = 149;
            this.solvent2.Tag = "Pump";
            this.solvent2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.solvent2.WordWrap = false;
            this.solvent2.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pct1Box
            // 
            this.pct1Box.AccessibleDescription = "";
            this.pct1Box.AccessibleName = "";
            this.pct1Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct1Box.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.pct1Box.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Locked;
            this.pct1Box.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pct1Box.DecimalPlaces = -1;
            this.pct1Box.Exclusive = false;
            this.pct1Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pct1Box.ForeColor = System.Drawing.Color.Silver;
            this.pct1Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct1Box, "pct1Box");
            this.pct1Box.Name = "pct1Box";
            this.pct1Box.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.pct1Box.Offline = true;
            this.pct1Box.TabIndex = 150;
            this.pct1Box.Tag = "Pump";
            this.pct1Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pct1Box.WordWrap = false;
            this.pct1Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pct2Box
            // 
            this.pct2Box.AccessibleDescription = "";
            this.pct2Box.AccessibleName = "";
            this.pct2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct2Box.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.pct2Box.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Locked;
            this.pct2Box.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pct2Box.DecimalPlaces = 1;
            this.pct2Box.Exclusive = false;
            this.pct2Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pct2Box.ForeColor = System.Drawing.Color.Silver;
            this.pct2Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct2Box, "pct2Box");
            this.pct2Box.Name = "pct2Box";
            this.pct2Box.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Standard;
            this.pct2Box.Offline = true;
            this.pct2Box.TabIndex = 151;
            this.pct2Box.Tag = "Pump";
            this.pct2Box.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.pct2Box.WordWrap = false;
            this.pct2Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // compositionControl
            // 
            this.compositionControl.AboveSetPointFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.compositionControl.AboveWarningPointFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.compositionControl.AccessibleDescription = "";
            this.compositionControl.AccessibleName = "";
            this.compositionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.compositionControl.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.compositionControl.BelowSetFillColor = System.Drawing.Color.Green;
            this.compositionControl.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Control;
            this.compositionControl.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Shadow;
            this.compositionControl.CounterHeight = ((int)(114));
            this.compositionControl.CounterY = ((int)(13));
            this.compositionControl.DecimalPlaces = 0;
            this.compositionControl.EnableThumbDragging = true;
            this.compositionControl.EnableWarningPoint = false;
            this.compositionControl.Exclusive = false;
            this.compositionControl.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.compositionControl.ForeColor = System.Drawing.Color.Navy;
            this.compositionControl.IsWaste = false;
            resources.ApplyResources(this.compositionControl, "compositionControl");
            this.compositionControl.Maximum = 100;
            this.compositionControl.Minimum = 0;
            this.compositionControl.Name = "compositionControl";
            this.compositionControl.Offline = false;
            this.compositionControl.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.compositionControl.SetPoint = ((double)(1000));
            this.compositionControl.SetWarningPointColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.compositionControl.ShowExtents = false;
            this.compositionControl.ShowMaximum = false;
            this.compositionControl.ShowMinimum = true;
            this.compositionControl.ShowSetPointLine = false;
            this.compositionControl.ShowTickMarks = false;
            this.compositionControl.ShowValue = false;
            this.compositionControl.ShowWarningPointLine = false;
            this.compositionControl.TabIndex = 156;
            this.compositionControl.Text = null;
            this.compositionControl.Unbounded = false;
            this.compositionControl.Value = 32;
            this.compositionControl.WarningPoint = ((double)(90));
            // 
            // degasserStatePictureBox
            // 
            resources.ApplyResources(this.degasserStatePictureBox, "degasserStatePictureBox");
            this.degasserStatePictureBox.Name = "degasserStatePictureBox";
            this.degasserStatePictureBox.TabIndex = 157;
            this.degasserStatePictureBox.TabStop = false;
            // 
            // degasserStateToolTip
            // 
            this.degasserStateToolTip.IsBalloon = true;
            this.degasserStateToolTip.ShowAlways = true;
            // 
            // BSMStatusControlLarge
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.degasserStatePictureBox);
            this.Controls.Add(this.consoleLabel1);
            this.Controls.Add(this.rightPointer);
            this.Controls.Add(this.leftPointer);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.pumpPressureBox);
            this.Controls.Add(this.flowBox);
            this.Controls.Add(this.pressureUnits);
            this.Controls.Add(this.flowUnits);
            this.Controls.Add(this.solvent1);
            this.Controls.Add(this.solvent2);
            this.Controls.Add(this.pct1Box);
            this.Controls.Add(this.pct2Box);
            this.Controls.Add(this.compositionControl);
            this.Name = "BSMStatusControlLarge";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPointer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftPointer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compositionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.degasserStatePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Asks the realtime thread for one extra update cycle.
		/// </summary>
		public void UpdateControl()
		{
			this.realtimeThread.OneShotUpdate();
		}

		/// <summary>
		/// Empty until a status has been parsed. A threshold of 0 or less turns the warning off.
		/// Example: 120 liters pumped against a threshold of 100 gives the warning followed by a
		/// newline, and 120 against 0 gives empty.
		/// </summary>
		public string MaintenanceThresholdExceededText
		{
			get 
			{
				string maintenanceThresholdExceededText = string.Empty;

				if (pumpRoot != null)
				{
					double litersPumped = Convert.ToDouble(pumpRoot["LitersPumped"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
					double litersPumpedThreshold = Convert.ToDouble(pumpRoot["LitersPumpedThreshold"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);

					if (litersPumped > litersPumpedThreshold && litersPumpedThreshold > 0)
					{
						maintenanceThresholdExceededText = Resources.GetString("BSMLitersWarning") + "\n";
					}
				}

				return maintenanceThresholdExceededText;
			}
		}

		/// <summary>
		/// A fixed rank of 10, whatever the state.
		/// </summary>
		public int SystemRank
		{
			get
			{
				return 10; 
			}

		}

		/// <summary>
		/// Handles only the name "BSMFlowForm". For any other name, or when no BSMFormManagerBase
		/// is found, outputXml stays null.
		/// </summary>
		public void ShowInstDialog(string name, string inputXml, out string outputXml)
		{
			outputXml = null;

			if (name == "BSMFlowForm")
			{
				BSMFormManagerBase mgr = Globals.GetFormManager( Identity.Info().InstrumentType ) as BSMFormManagerBase;

				if (mgr != null) mgr.ShowBSMFlowFormForStartup (inputXml, out outputXml);
			}
		}
	}
}
