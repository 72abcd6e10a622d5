/*
 * A WinForms status panel shows a pump's pressure, flow, two composition percentages and two
 * solvent selections, and refreshes them through a RealtimeThread. The thread's
 * RealTimeThreadEvent handler gathers the online state, a status XML string and the role index.
 * Its DisplayStatusDataEvent handler then parses that XML into the labels. The fields isOffline,
 * _RoleIndex and pumpRoot carry data from the fetch step to the display step and to
 * MaintenanceThresholdExceededText. Clicks on the flow, percent and solvent labels either go to
 * Globals.SetFlow_click or open the set-flow dialog through the instrument's form manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Samples;

namespace Talrelor.ACQUITY
{
	public class BSMStatusControl : StatusControl,IStatusControl
	{
		/// <summary>
		/// Only the constructor that takes an IRemoteBSM creates this, so UpdateControl needs that
		/// constructor to have been used.
		/// </summary>
		private RealtimeThread realtimeThread;
		private ConsoleLabel pumpPressureBox;
		private ConsoleLabel pressureUnits;
		private ConsoleLabel flowBox;
		private ConsoleLabel flowUnits;
		private ConsoleLabel solvent1;
		private ConsoleLabel solvent2;
		private ConsoleLabel pct1Box;
		private ConsoleLabel pct2Box;
		private ConsoleLabel consoleLabel1;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel consoleLabel3;
		/// <summary>
		/// Written by the fetch handler and read later by the display handler.
		/// </summary>
		private bool isOffline = false;
		private Talrelor.ACQUITY.Remote.IRemoteBSM iRemoteBSM = null;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Copied from the remote on each fetch; a value of 0 makes the display handler push the
		/// solvent labels to BottleFormManager.
		/// </summary>
		private int _RoleIndex = 0;
		private string instrumentID = "";
		/// <summary>
		/// Root element of the last non-empty status XML; it stays null until the first one
		/// arrives, and the maintenance warning then stays empty.
		/// </summary>
		private System.Xml.XmlNode pumpRoot;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;

		public BSMStatusControl()
		{
			try
			{
				InitializeComponent();
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		public BSMStatusControl(Talrelor.ACQUITY.Remote.IRemoteBSM iRemote)
		{
			try
			{
				iRemoteBSM = iRemote;
				InitializeComponent();

				realtimeThread = new RealtimeThread(this);
				realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
				realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSMStatusControl));
			this.pumpPressureBox = new Talrelor.ACQUITY.ConsoleLabel();
			this.pressureUnits = new Talrelor.ACQUITY.ConsoleLabel();
			this.flowUnits = new Talrelor.ACQUITY.ConsoleLabel();
			this.flowBox = new Talrelor.ACQUITY.ConsoleLabel();
			this.pct1Box = new Talrelor.ACQUITY.ConsoleLabel();
			this.solvent1 = new Talrelor.ACQUITY.ConsoleLabel();
			this.pct2Box = new Talrelor.ACQUITY.ConsoleLabel();
			this.solvent2 = new Talrelor.ACQUITY.ConsoleLabel();
			this.consoleLabel1 = new Talrelor.ACQUITY.ConsoleLabel();
			this.consoleLabel2 = new Talrelor.ACQUITY.ConsoleLabel();
			this.consoleLabel3 = new Talrelor.ACQUITY.ConsoleLabel();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pct1Box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solvent1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pct2Box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.solvent2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// pumpPressureBox
			// 
			this.pumpPressureBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.pumpPressureBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.pumpPressureBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleyRegular;
			this.pumpPressureBox.DecimalPlaces = 0;
			this.pumpPressureBox.Exclusive = false;
			this.pumpPressureBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.pumpPressureBox.ForeColor = System.Drawing.Color.Silver;
			this.pumpPressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pumpPressureBox, "pumpPressureBox");
			this.pumpPressureBox.Name = "pumpPressureBox";
			this.pumpPressureBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.pumpPressureBox.Offline = true;
			this.pumpPressureBox.TabIndex = 0;
			this.pumpPressureBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pumpPressureBox.WordWrap = false;
			// 
			// pressureUnits
			// 
			this.pressureUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.pressureUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.pressureUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.pressureUnits.DecimalPlaces = -1;
			this.pressureUnits.Exclusive = false;
			this.pressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pressureUnits.ForeColor = System.Drawing.Color.SlateGray;
			this.pressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureUnits, "pressureUnits");
			this.pressureUnits.Name = "pressureUnits";
			this.pressureUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.pressureUnits.Offline = false;
			this.pressureUnits.TabIndex = 0;
			this.pressureUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pressureUnits.WordWrap = false;
			// 
			// flowUnits
			// 
			this.flowUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.flowUnits.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.flowUnits.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.flowUnits.DecimalPlaces = -1;
			this.flowUnits.Exclusive = false;
			this.flowUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.flowUnits.ForeColor = System.Drawing.Color.SlateGray;
			this.flowUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.flowUnits, "flowUnits");
			this.flowUnits.Name = "flowUnits";
			this.flowUnits.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.flowUnits.Offline = false;
			this.flowUnits.TabIndex = 0;
			this.flowUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.flowUnits.WordWrap = false;
			// 
			// flowBox
			// 
			this.flowBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.flowBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.flowBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.flowBox.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.flowBox.DecimalPlaces = 3;
			this.flowBox.Exclusive = false;
			this.flowBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.flowBox.ForeColor = System.Drawing.Color.Silver;
			this.flowBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.flowBox, "flowBox");
			this.flowBox.Name = "flowBox";
			this.flowBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.flowBox.Offline = true;
			this.flowBox.TabIndex = 0;
			this.flowBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.flowBox.WordWrap = false;
			this.flowBox.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// pct1Box
			// 
			this.pct1Box.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.pct1Box.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.pct1Box.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.pct1Box.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.pct1Box.DecimalPlaces = 1;
			this.pct1Box.Exclusive = false;
			this.pct1Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.pct1Box.ForeColor = System.Drawing.Color.Silver;
			this.pct1Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pct1Box, "pct1Box");
			this.pct1Box.Name = "pct1Box";
			this.pct1Box.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.pct1Box.Offline = true;
			this.pct1Box.TabIndex = 0;
			this.pct1Box.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pct1Box.WordWrap = false;
			this.pct1Box.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// solvent1
			// 
			this.solvent1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.solvent1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.solvent1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.solvent1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.solvent1.DecimalPlaces = -1;
			this.solvent1.Exclusive = false;
			this.solvent1.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.solvent1.ForeColor = System.Drawing.Color.Silver;
			this.solvent1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solvent1, "solvent1");
			this.solvent1.Name = "solvent1";
			this.solvent1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.solvent1.Offline = true;
			this.solvent1.TabIndex = 0;
			this.solvent1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.solvent1.WordWrap = false;
			this.solvent1.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// pct2Box
			// 
			this.pct2Box.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.pct2Box.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.pct2Box.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.pct2Box.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.pct2Box.DecimalPlaces = 1;
			this.pct2Box.Exclusive = false;
			this.pct2Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.pct2Box.ForeColor = System.Drawing.Color.Silver;
			this.pct2Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pct2Box, "pct2Box");
			this.pct2Box.Name = "pct2Box";
			this.pct2Box.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.pct2Box.Offline = true;
			this.pct2Box.TabIndex = 0;
			this.pct2Box.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pct2Box.WordWrap = false;
			this.pct2Box.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// solvent2
			// 
			this.solvent2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.solvent2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.solvent2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.solvent2.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.solvent2.DecimalPlaces = -1;
			this.solvent2.Exclusive = false;
			this.solvent2.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.solvent2.ForeColor = System.Drawing.Color.Silver;
			this.solvent2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.solvent2, "solvent2");
			this.solvent2.Name = "solvent2";
			this.solvent2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.solvent2.Offline = true;
			this.solvent2.TabIndex = 0;
			this.solvent2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.solvent2.WordWrap = false;
			this.solvent2.Click += new System.EventHandler(this.flowBox_Click);
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.consoleLabel1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel1.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 0;
			this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.consoleLabel1.WordWrap = false;
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.consoleLabel2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.consoleLabel2.DecimalPlaces = -1;
			this.consoleLabel2.Exclusive = false;
			this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.TabIndex = 0;
			this.consoleLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.consoleLabel2.WordWrap = false;
			// 
			// consoleLabel3
			// 
			this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.TransparentBackground;
			this.consoleLabel3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.BentleySemibold;
			this.consoleLabel3.DecimalPlaces = -1;
			this.consoleLabel3.Exclusive = false;
			this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel3.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
			this.consoleLabel3.Name = "consoleLabel3";
			this.consoleLabel3.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.eFixedPoint;
			this.consoleLabel3.Offline = false;
			this.consoleLabel3.TabIndex = 0;
			this.consoleLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.consoleLabel3.WordWrap = false;
			// 
			// BSMStatusControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.Controls.Add(this.pumpPressureBox);
			this.Controls.Add(this.pressureUnits);
			this.Controls.Add(this.flowUnits);
			this.Controls.Add(this.flowBox);
			this.Controls.Add(this.pct1Box);
			this.Controls.Add(this.solvent1);
			this.Controls.Add(this.pct2Box);
			this.Controls.Add(this.solvent2);
			this.Controls.Add(this.consoleLabel1);
			this.Controls.Add(this.consoleLabel2);
			this.Controls.Add(this.consoleLabel3);
			this.Name = "BSMStatusControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pct1Box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solvent1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pct2Box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.solvent2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Stops updates and detaches both handlers before base disposal; any exception
				// here is swallowed so disposal still finishes.
				realtimeThread.EnableUpdates = false;
				realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
				realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
			}
			catch(Exception ex)
			{
				ex.ToString();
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

		public void UpdateControl()
		{
			realtimeThread.OneShotUpdate();
		}

		public string MaintenanceThresholdExceededText 
		{
			get
			{
				string msg = string.Empty;
				if(pumpRoot != null)
				{
					// Both values are parsed with the invariant culture, so "1200.5" reads the
					// same in every locale.
					double litersPumped = Convert.ToDouble(pumpRoot["LitersPumped"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
					double threshold = Convert.ToDouble(pumpRoot["LitersPumpedThreshold"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);

					// For example, 1200 liters against a threshold of 1000 gives the warning,
					// while a threshold of 0 or less turns the warning off.
					if((litersPumped>threshold) && (threshold > 0))
					{
						msg = Resources.GetString("BSMLitersWarning")+"\n";
					}
				}
				return msg;
			}
		}


		public int SystemRank 
		{
			get
			{
				return 10;
			}
		}

		private void realtimeThread_RealTimeThreadEvent(out object statusObject)
		{
			// Stays null when there is no remote or the fetch throws, and the display step then
			// skips the XML.
			statusObject = null;
			try
			{
				if (iRemoteBSM != null)
				{
					isOffline = !InstrumentGlobals<Talrelor.ACQUITY.Remote.IRemoteBSM>.IsOnline(InstrumentID);
					statusObject = InstrumentGlobals<Talrelor.ACQUITY.Remote.IRemoteBSM>.StatusXml(InstrumentID);
					_RoleIndex = iRemoteBSM.RoleIndex;
				}
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		private void realtimeThread_DisplayStatusDataEvent(object statusObject)
		{
			try
			{
				// Falls back to the localized default name when the instrument has no role name.
				if(String.IsNullOrEmpty(BSMGlobals.RoleName(InstrumentID)))
                    this.consoleLabel3.TruncatedText = Resources.GetString("BSMName");
				else
					this.consoleLabel3.TruncatedText = BSMGlobals.RoleName(InstrumentID);

				// A null, empty or non-string status leaves every label except the title
				// unchanged.
				if(!string.IsNullOrEmpty(statusObject as string))
				{
					string xmlString = (string) statusObject;
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(xmlString);
					pumpRoot = doc.DocumentElement;

					bool lExclusive = pumpRoot["IsExclusive"].InnerText=="true";
					this.Offline = isOffline;
					flowUnits.Text = pumpRoot["FlowUnits"].InnerText;
					// Offline is applied on every update, but Exclusive only while online, so the
					// last online value is kept during an outage.
					if (!isOffline)
						this.Exclusive = lExclusive;
					flowBox.Text = pumpRoot["Flow"].InnerText;
					// Publishes the shown flow text for use outside this control.
					BSMGlobals.FlowRateText = this.flowBox.Text;
					pct1Box.TruncatedText = pumpRoot["CompositionA"].InnerText;
					pct2Box.TruncatedText = pumpRoot["CompositionB"].InnerText;
					this.pumpPressureBox.Text = Globals.LocalizePressure(pumpRoot["Pressure"].InnerText);
					this.pressureUnits.Text = Globals.PressureUnits;
					this.solvent1.Text = Resources.GetString("SolventAPrefix") + pumpRoot["SolventSelectA"].InnerText;
					this.solvent2.Text = Resources.GetString("SolventBPrefix") + pumpRoot["SolventSelectB"].InnerText;
					if (_RoleIndex == 0)
						BottleFormManager.SetBottleLabels(this.solvent1.Text, this.solvent2.Text);
				}
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		private BSMFlowForm.Input GetFlowFocus(object sender)
		{
			// Flow is the default, used for flowBox and for any sender that isn't a Label.
			BSMFlowForm.Input focus = BSMFlowForm.Input.Flow;
			if (sender is System.Windows.Forms.Label)
			{
				if (sender == this.pct1Box)
					focus = BSMFlowForm.Input.PercentA;
				else if (sender == this.pct2Box)
					focus = BSMFlowForm.Input.PercentB;
				else if (sender == this.solvent1)
					focus = BSMFlowForm.Input.SolventA;
				else if (sender == this.solvent2)
					focus = BSMFlowForm.Input.SolventB;
			}
			return focus;
		}

		private void flowBox_Click(object sender, System.EventArgs e)
		{
			// With a nano pump or more than one pump, the click goes to Globals with the field
			// focus and the pump's RoleID; otherwise the dialog opens here.
			if (this.iRemoteBSM.IsNanoPump ||
				Globals.HowManyPumps > 1)
			{
				BSMFlowForm.Input focus = this.GetFlowFocus(sender);
				Talrelor.ACQUITY.SetFlowEventArgs eventArgs = new SetFlowEventArgs(e, (int) focus, this.iRemoteBSM.RoleID);
				Globals.SetFlow_click(sender, eventArgs);
				return;
			}
			if (sender is System.Windows.Forms.Label)
				this.ShowSetFlow(sender as System.Windows.Forms.Label);
		}

		/// <summary>
		/// Returns false when there is no remote or the form manager isn't a BSMFormManagerBase.
		/// </summary>
		public bool ShowSetFlow(System.Windows.Forms.Label sender)
		{
			if(iRemoteBSM != null)
			{
				BSMFlowForm.Input focus = this.GetFlowFocus(sender);

				Globals.FormManager mgr = Globals.GetFormManager(Identity.Info().InstrumentType);
				BSMFormManagerBase bsmMgr = mgr as BSMFormManagerBase;
				if (bsmMgr != null)
					return bsmMgr.ShowSetFlow(focus);
			}
			return false;
		}

		public string InstrumentID
		{
			get
			{
				try
				{
					// The name is cached once the remote returns one; if reading it throws, an
					// empty ID is returned and the read is tried again next time.
					if (string.IsNullOrEmpty(instrumentID))
					{
						if (iRemoteBSM != null)
							instrumentID = iRemoteBSM.Name;
					} 
				}
				catch
				{
				}
				return instrumentID;
			}
		}

		public void ShowInstDialog(string name, string inputXml, out string outputXml)
		{
			outputXml = null;
			// Only "BSMFlowForm" is handled; any other name leaves outputXml null.
			if (name == "BSMFlowForm")
			{
				Globals.FormManager mgr = Globals.GetFormManager(Identity.Info().InstrumentType);
				BSMFormManagerBase bsmMgr = mgr as BSMFormManagerBase;
				if (bsmMgr != null)
				{
					bsmMgr.ShowBSMFlowFormForStartup(inputXml, out outputXml);
				}
			}
		}
	}
}
