/*
 * Displays live pump readings: CD ratio, compressibility and min/max/delta pressure ripple for
 * channels A and B, plus power and status LEDs. The two-argument constructor borrows the menu and
 * toolbar from the parent top form and creates a RealtimeThread. It answers that thread's
 * RealTimeThreadEvent with status XML fetched from the IRemoteBSM, and receives a status object
 * back through DisplayStatusDataEvent to parse into the labels. Polling is switched on in
 * Activated and off in Deactivate, so only the active form updates; Activated also refreshes the
 * ripple units heading and the F1 help target.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Summary description for Performance.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class BSMPerformanceForm : ConsoleForm
	{
		private Talrelor.ACQUITY.ConsolePanel panel3;
		private Talrelor.ACQUITY.ConsoleLabel label28;
		private Talrelor.ACQUITY.ConsoleLabel label5;
		private Talrelor.ACQUITY.ConsoleLabel label10;
		private Talrelor.ACQUITY.ConsoleLabel label26;
		private Talrelor.ACQUITY.ConsolePanel panel1;
		private Crownwood.DotNetMagic.Menus.MenuControl topMenu;
		private RealtimeThread realtimeThread;

		private Talrelor.ACQUITY.ConsoleLabel label2;
		private Talrelor.ACQUITY.ConsoleLabel label3;
		private Talrelor.ACQUITY.ConsoleLabel label4;
		private Talrelor.ACQUITY.ConsoleLabel label6;
		private Talrelor.ACQUITY.ConsoleLabel CDRatioA;
		private Talrelor.ACQUITY.ConsoleLabel CDRatioB;
		private Talrelor.ACQUITY.ConsoleLabel CompressibilityA;
		private Talrelor.ACQUITY.ConsoleLabel CompressibilityB;
		private Talrelor.ACQUITY.ConsoleLabel label7;
		private Talrelor.ACQUITY.ConsoleLabel label8;
		private Talrelor.ACQUITY.ConsoleLabel minRippleA;
		private Talrelor.ACQUITY.ConsoleLabel maxRippleA;
		private Talrelor.ACQUITY.ConsoleLabel deltaRippleA;
		private Talrelor.ACQUITY.ConsoleLabel maxRippleB;
		private Talrelor.ACQUITY.ConsoleLabel deltaRippleB;
		private Talrelor.ACQUITY.ConsoleLabel minRippleB;

		private ConsolePanel ledPanel;
        private ConsoleStatusLED statusLed;
  		private ConsoleLabel pumpState;
        private ConsoleLabel power;
        private ConsoleLabel rippleBox;
        private BinarySolventManagerTopForm bsmTopForm;

        private ConsoleStatusLED powerLed;

		private Microsoft.Samples.LocalizationFilter localizationFilter1;
        private ConsoleStatusLED statusLEDResource;
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Instrument whose status is polled. The parameterless constructor leaves this,
		/// realtimeThread, toolbar and bsmTopForm unset, so only the two-argument constructor gives
		/// a form that can poll.
		/// </summary>
		private IRemoteBSM iRemoteBSM = null;
        public ConsoleToolBar toolbar = null;
        private IdentityInfo identityInfo = Identity.Info();
        // Help file information
        private static string helpFile = null;
        // Keyword to Help file index associated with this form
        private string helpKeyword = null;

        /// <summary>
        /// Builds the controls only; an exception from InitializeComponent is logged rather than
        /// rethrown.
        /// </summary>
        public BSMPerformanceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
			}
			catch (Exception exception)
			{
				TraceLog.WriteException(exception);
			}
 		}

		/// <summary>
		/// Any exception here is swallowed without logging, so a failure part-way leaves every
		/// field assigned after that point null, including realtimeThread.
		/// </summary>
		public BSMPerformanceForm( IRemoteBSM iRemote, BinarySolventManagerTopForm pumpForm)
		{
			//
			// Required for Windows Form Designer support
			//

			try
			{
                // Used only to convert the LedState text into an LED mode; it is not added to any
                // panel.
                statusLEDResource = new ConsoleStatusLED();
                InitializeComponent();
				this.iRemoteBSM = iRemote;
				
                // The toolbar is kept because BSMGlobals.SetPumpButtons receives it on every
                // status update.
                this.topMenu = pumpForm.AddMenu(this, iRemote);
                
                this.toolbar = pumpForm.AddToolbar(this);


                this.bsmTopForm = pumpForm;
                // Assign BSM help file
                helpFile = BSMGlobals.HelpFile;
                // Create keyword used in CrownWood help file
                helpKeyword = identityInfo.HelpKeyword("performance_form");

                // Styling runs after InitializeComponent, so these colours and fonts replace the
                // designer values for the menu and the form.
                topMenu.BackColor = ConsoleStyles.GetColor(BackgroundStyleType.ContentBack);
                ConsoleStyles.ChangeFont(topMenu, FontStyleType.Menu);
                ConsoleStyles.ChangeBackground(topMenu, BackgroundStyleType.ContentBack);
                ConsoleStyles.ChangeBackground(this, BackgroundStyleType.ContentBack);
                ConsoleStyles.ChangeFont(this, FontStyleType.Menu);
 
                // Create thread to update values from server
				this.realtimeThread = new RealtimeThread(this);
				// realtimeThread_RealTimeThreadEvent supplies the status object through an out
				// parameter, and realtimeThread_DisplayStatusDataEvent receives a status object
				// and casts it to an XML string; the link between the two is made inside
				// RealtimeThread.
				this.realtimeThread.DisplayStatusDataEvent += 
                    new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
				this.realtimeThread.RealTimeThreadEvent += 
                    new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);
			}
			catch ( Exception )
			{

			}
		}



		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // Exceptions during disposal are caught and ignored, so closing the form never throws
            // from here.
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

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Talrelor.ACQUITY.BSMPerformanceForm));
            this.panel3 = new Talrelor.ACQUITY.ConsolePanel();
            this.CompressibilityB = new Talrelor.ACQUITY.ConsoleLabel();
            this.CompressibilityA = new Talrelor.ACQUITY.ConsoleLabel();
            this.CDRatioB = new Talrelor.ACQUITY.ConsoleLabel();
            this.CDRatioA = new Talrelor.ACQUITY.ConsoleLabel();
            this.label6 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label4 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label3 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label2 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label28 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label5 = new Talrelor.ACQUITY.ConsoleLabel();
            this.minRippleA = new Talrelor.ACQUITY.ConsoleLabel();
            this.label10 = new Talrelor.ACQUITY.ConsoleLabel();
            this.maxRippleA = new Talrelor.ACQUITY.ConsoleLabel();
            this.deltaRippleA = new Talrelor.ACQUITY.ConsoleLabel();
            this.label26 = new Talrelor.ACQUITY.ConsoleLabel();
            this.panel1 = new Talrelor.ACQUITY.ConsolePanel();
            this.maxRippleB = new Talrelor.ACQUITY.ConsoleLabel();
            this.deltaRippleB = new Talrelor.ACQUITY.ConsoleLabel();
            this.minRippleB = new Talrelor.ACQUITY.ConsoleLabel();
            this.label7 = new Talrelor.ACQUITY.ConsoleLabel();
            this.label8 = new Talrelor.ACQUITY.ConsoleLabel();
            this.rippleBox = new Talrelor.ACQUITY.ConsoleLabel();
            this.ledPanel = new Talrelor.ACQUITY.ConsolePanel();
            this.powerLed = new Talrelor.ACQUITY.ConsoleStatusLED();
            this.statusLed = new Talrelor.ACQUITY.ConsoleStatusLED();
            this.pumpState = new Talrelor.ACQUITY.ConsoleLabel();
            this.power = new Talrelor.ACQUITY.ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CompressibilityB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompressibilityA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDRatioB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDRatioA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRippleA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxRippleA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaRippleA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxRippleB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaRippleB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRippleB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rippleBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
            this.ledPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.panel3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Regular;
            this.panel3.Controls.Add(this.CompressibilityB);
            this.panel3.Controls.Add(this.CompressibilityA);
            this.panel3.Controls.Add(this.CDRatioB);
            this.panel3.Controls.Add(this.CDRatioA);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Exclusive = false;
            this.panel3.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.panel3.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.panel3.Offline = false;
            this.panel3.RoundedCorners = true;
            this.panel3.TabIndex = 163;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // CompressibilityB
            // 
            this.CompressibilityB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.CompressibilityB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.CompressibilityB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.CompressibilityB.DecimalPlaces = 2;
            this.CompressibilityB.Exclusive = false;
            this.CompressibilityB.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.CompressibilityB.ForeColor = System.Drawing.Color.Navy;
            this.CompressibilityB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.CompressibilityB, "CompressibilityB");
            this.CompressibilityB.Name = "CompressibilityB";
            this.CompressibilityB.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.CompressibilityB.Offline = false;
            this.CompressibilityB.TabIndex = 138;
            this.CompressibilityB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.CompressibilityB.WordWrap = false;
            this.CompressibilityB.Click += new System.EventHandler(this.CompressibilityB_Click);
            // 
            // CompressibilityA
            // 
            this.CompressibilityA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.CompressibilityA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.CompressibilityA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.CompressibilityA.DecimalPlaces = 2;
            this.CompressibilityA.Exclusive = false;
            this.CompressibilityA.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.CompressibilityA.ForeColor = System.Drawing.Color.Navy;
            this.CompressibilityA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.CompressibilityA, "CompressibilityA");
            this.CompressibilityA.Name = "CompressibilityA";
            this.CompressibilityA.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.CompressibilityA.Offline = false;
            this.CompressibilityA.TabIndex = 137;
            this.CompressibilityA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.CompressibilityA.WordWrap = false;
            // 
            // CDRatioB
            // 
            this.CDRatioB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.CDRatioB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.CDRatioB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.CDRatioB.DecimalPlaces = 2;
            this.CDRatioB.Exclusive = false;
            this.CDRatioB.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.CDRatioB.ForeColor = System.Drawing.Color.Navy;
            this.CDRatioB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.CDRatioB, "CDRatioB");
            this.CDRatioB.Name = "CDRatioB";
            this.CDRatioB.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.CDRatioB.Offline = false;
            this.CDRatioB.TabIndex = 136;
            this.CDRatioB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.CDRatioB.WordWrap = false;
            this.CDRatioB.Click += new System.EventHandler(this.CDRatioB_Click);
            // 
            // CDRatioA
            // 
            this.CDRatioA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.CDRatioA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.CDRatioA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.CDRatioA.DecimalPlaces = 2;
            this.CDRatioA.Exclusive = false;
            this.CDRatioA.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.CDRatioA.ForeColor = System.Drawing.Color.Navy;
            this.CDRatioA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.CDRatioA, "CDRatioA");
            this.CDRatioA.Name = "CDRatioA";
            this.CDRatioA.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.CDRatioA.Offline = false;
            this.CDRatioA.TabIndex = 135;
            this.CDRatioA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.CDRatioA.WordWrap = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label6.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label6.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentValue;
            this.label6.DecimalPlaces = -1;
            this.label6.Exclusive = false;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.SlateGray;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label6.Offline = false;
            this.label6.TabIndex = 134;
            this.label6.WordWrap = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label4.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label4.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentValue;
            this.label4.DecimalPlaces = -1;
            this.label4.Exclusive = false;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.SlateGray;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label4.Offline = false;
            this.label4.TabIndex = 133;
            this.label4.WordWrap = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentValue;
            this.label3.DecimalPlaces = -1;
            this.label3.Exclusive = false;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.SlateGray;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label3.Offline = false;
            this.label3.TabIndex = 132;
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label3.WordWrap = false;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentValue;
            this.label2.DecimalPlaces = -1;
            this.label2.Exclusive = false;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.SlateGray;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label2.Offline = false;
            this.label2.TabIndex = 131;
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.WordWrap = false;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label28.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label28.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Content;
            this.label28.DecimalPlaces = -1;
            this.label28.Exclusive = false;
            this.label28.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.Color.SlateGray;
            this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.label28.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label28.Offline = false;
            this.label28.TabIndex = 130;
            this.label28.WordWrap = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label5.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label5.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentValue;
            this.label5.DecimalPlaces = -1;
            this.label5.Exclusive = false;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.SlateGray;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label5.Offline = false;
            this.label5.TabIndex = 0;
            this.label5.WordWrap = false;
            // 
            // minRippleA
            // 
            this.minRippleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.minRippleA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.minRippleA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.minRippleA.DecimalPlaces = 0;
            this.minRippleA.Exclusive = false;
            this.minRippleA.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.minRippleA.ForeColor = System.Drawing.Color.Navy;
            this.minRippleA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.minRippleA, "minRippleA");
            this.minRippleA.Name = "minRippleA";
            this.minRippleA.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.minRippleA.Offline = false;
            this.minRippleA.TabIndex = 0;
            this.minRippleA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.minRippleA.WordWrap = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label10.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label10.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentValue;
            this.label10.DecimalPlaces = -1;
            this.label10.Exclusive = false;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.SlateGray;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label10.Offline = false;
            this.label10.TabIndex = 0;
            this.label10.WordWrap = false;
            // 
            // maxRippleA
            // 
            this.maxRippleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.maxRippleA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.maxRippleA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.maxRippleA.DecimalPlaces = 0;
            this.maxRippleA.Exclusive = false;
            this.maxRippleA.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.maxRippleA.ForeColor = System.Drawing.Color.Navy;
            this.maxRippleA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.maxRippleA, "maxRippleA");
            this.maxRippleA.Name = "maxRippleA";
            this.maxRippleA.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.maxRippleA.Offline = false;
            this.maxRippleA.TabIndex = 0;
            this.maxRippleA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.maxRippleA.WordWrap = false;
            // 
            // deltaRippleA
            // 
            this.deltaRippleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.deltaRippleA.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.deltaRippleA.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.deltaRippleA.DecimalPlaces = 0;
            this.deltaRippleA.Exclusive = false;
            this.deltaRippleA.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.deltaRippleA.ForeColor = System.Drawing.Color.Navy;
            this.deltaRippleA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.deltaRippleA, "deltaRippleA");
            this.deltaRippleA.Name = "deltaRippleA";
            this.deltaRippleA.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.deltaRippleA.Offline = false;
            this.deltaRippleA.TabIndex = 0;
            this.deltaRippleA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.deltaRippleA.WordWrap = false;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label26.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label26.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentValue;
            this.label26.DecimalPlaces = -1;
            this.label26.Exclusive = false;
            this.label26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label26.ForeColor = System.Drawing.Color.SlateGray;
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.label26.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label26.Offline = false;
            this.label26.TabIndex = 0;
            this.label26.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.panel1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Regular;
            this.panel1.Controls.Add(this.maxRippleB);
            this.panel1.Controls.Add(this.deltaRippleB);
            this.panel1.Controls.Add(this.minRippleB);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.rippleBox);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.maxRippleA);
            this.panel1.Controls.Add(this.deltaRippleA);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.minRippleA);
            this.panel1.Exclusive = false;
            this.panel1.Font = new System.Drawing.Font("Courier New", 12F);
            this.panel1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Offline = false;
            this.panel1.RoundedCorners = true;
            this.panel1.TabIndex = 164;
            // 
            // maxRippleB
            // 
            this.maxRippleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.maxRippleB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.maxRippleB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.maxRippleB.DecimalPlaces = 0;
            this.maxRippleB.Exclusive = false;
            this.maxRippleB.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.maxRippleB.ForeColor = System.Drawing.Color.Navy;
            this.maxRippleB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.maxRippleB, "maxRippleB");
            this.maxRippleB.Name = "maxRippleB";
            this.maxRippleB.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.maxRippleB.Offline = false;
            this.maxRippleB.TabIndex = 138;
            this.maxRippleB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.maxRippleB.WordWrap = false;
            // 
            // deltaRippleB
            // 
            this.deltaRippleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.deltaRippleB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.deltaRippleB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.deltaRippleB.DecimalPlaces = 0;
            this.deltaRippleB.Exclusive = false;
            this.deltaRippleB.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.deltaRippleB.ForeColor = System.Drawing.Color.Navy;
            this.deltaRippleB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.deltaRippleB, "deltaRippleB");
            this.deltaRippleB.Name = "deltaRippleB";
            this.deltaRippleB.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.deltaRippleB.Offline = false;
            this.deltaRippleB.TabIndex = 137;
            this.deltaRippleB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.deltaRippleB.WordWrap = false;
            // 
            // minRippleB
            // 
            this.minRippleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.minRippleB.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.minRippleB.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Bold;
            this.minRippleB.DecimalPlaces = 0;
            this.minRippleB.Exclusive = false;
            this.minRippleB.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.minRippleB.ForeColor = System.Drawing.Color.Navy;
            this.minRippleB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.minRippleB, "minRippleB");
            this.minRippleB.Name = "minRippleB";
            this.minRippleB.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.minRippleB.Offline = false;
            this.minRippleB.TabIndex = 136;
            this.minRippleB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.minRippleB.WordWrap = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label7.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label7.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentValue;
            this.label7.DecimalPlaces = -1;
            this.label7.Exclusive = false;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.SlateGray;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label7.Offline = false;
            this.label7.TabIndex = 134;
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label7.WordWrap = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label8.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.label8.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.ContentValue;
            this.label8.DecimalPlaces = -1;
            this.label8.Exclusive = false;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.SlateGray;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.label8.Offline = false;
            this.label8.TabIndex = 133;
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label8.WordWrap = false;
            // 
            // rippleBox
            // 
            this.rippleBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.rippleBox.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.ContentBase;
            this.rippleBox.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Content;
            this.rippleBox.DecimalPlaces = -1;
            this.rippleBox.Exclusive = false;
            this.rippleBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.rippleBox.ForeColor = System.Drawing.Color.SlateGray;
            this.rippleBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.rippleBox, "rippleBox");
            this.rippleBox.Name = "rippleBox";
            this.rippleBox.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.rippleBox.Offline = false;
            this.rippleBox.TabIndex = 132;
            this.rippleBox.WordWrap = false;
            // 
            // ledPanel
            // 
            this.ledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ledPanel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.FormFieldBack;
            this.ledPanel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.Regular;
            this.ledPanel.Controls.Add(this.powerLed);
            this.ledPanel.Controls.Add(this.statusLed);
            this.ledPanel.Controls.Add(this.pumpState);
            this.ledPanel.Controls.Add(this.power);
            this.ledPanel.Exclusive = false;
            this.ledPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.ledPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledPanel, "ledPanel");
            this.ledPanel.Name = "ledPanel";
            this.ledPanel.Offline = false;
            this.ledPanel.RoundedCorners = true;
            this.ledPanel.TabIndex = 165;
            // 
            // powerLed
            // 
            resources.ApplyResources(this.powerLed, "powerLed");
            this.powerLed.Mode = Talrelor.ACQUITY.LED.Mode.Off;
            this.powerLed.Name = "powerLed";
            this.powerLed.TabIndex = 166;
            // 
            // statusLed
            // 
            resources.ApplyResources(this.statusLed, "statusLed");
            this.statusLed.Mode = Talrelor.ACQUITY.LED.Mode.Off;
            this.statusLed.Name = "statusLed";
            this.statusLed.TabIndex = 73;
            this.statusLed.TabStop = false;
            // 
            // pumpState
            // 
            this.pumpState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.pumpState.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.FormFieldBack;
            this.pumpState.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LargeContent;
            this.pumpState.DecimalPlaces = -1;
            this.pumpState.Exclusive = false;
            this.pumpState.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pumpState.ForeColor = System.Drawing.Color.Navy;
            this.pumpState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pumpState, "pumpState");
            this.pumpState.Name = "pumpState";
            this.pumpState.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.pumpState.Offline = false;
            this.pumpState.TabIndex = 67;
            this.pumpState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pumpState.WordWrap = false;
            // 
            // power
            // 
            this.power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.power.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.FormFieldBack;
            this.power.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.LargeContent;
            this.power.DecimalPlaces = -1;
            this.power.Exclusive = false;
            this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.power.ForeColor = System.Drawing.Color.Navy;
            this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.power, "power");
            this.power.Name = "power";
            this.power.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Normal;
            this.power.Offline = false;
            this.power.TabIndex = 74;
            this.power.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.power.WordWrap = false;
            // 
            // BSMPerformanceForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ControlBox = false;
            this.Controls.Add(this.ledPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "BSMPerformanceForm";
            this.Tag = "Pump";
            this.Deactivate += new System.EventHandler(this.BSMPerformanceForm_Deactivate);
            this.Activated += new System.EventHandler(this.BSMPerformanceForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CompressibilityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompressibilityA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDRatioB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDRatioA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRippleA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxRippleA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaRippleA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.maxRippleB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaRippleB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRippleB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rippleBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
            this.ledPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// The heading is a resource prefix, the current pressure units and a resource suffix
        /// joined in that order. It is rebuilt on each activation, so a units change shows the next
        /// time the form becomes active.
        /// </summary>
        private void LocalizePressureUnits()
        {
            // Get localized description of the current pressure units
            String pressureUnits = Globals.PressureUnits;
            // Update ripple label
            rippleBox.Text = Resources.GetString("ASMTopForm_PressureRipplePrefix") +
                             pressureUnits +
                             Resources.GetString("ASMSchematic_PressureRippleSuffix");
        }
        #endregion


		/// <summary>
		/// Opens a modal log-entry dialog with this instrument's name already selected.
		/// </summary>
		private void addLogEntryMenu_Click(object sender, System.EventArgs e)
		{
			AddLogEntry dialog = new AddLogEntry();
			dialog.SelectedInstrument = iRemoteBSM.Name;
			dialog.ShowDialog();
		}

        private void CDRatioB_Click(object sender, System.EventArgs e)
        {

        }

        private void CompressibilityB_Click(object sender, System.EventArgs e)
        {

        }

        private void label3_Click(object sender, System.EventArgs e)
        {

        }


        private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        /// <summary>
        /// Offline is refreshed on every call, but Exclusive is read only while online, so an
        /// offline instrument keeps its last Exclusive value. With null status the LEDs get a null
        /// document and all value labels keep their previous text. Any exception, such as a missing
        /// element, is logged, and the remaining labels are left unchanged.
        /// </summary>
        private void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
        {
            try
            {
                Offline = !iRemoteBSM.IsOnLine;
                if ( !Offline )
                    Exclusive = this.iRemoteBSM.IsExclusive;
			    if ( oStatusXml != null )
				{
					String xml = (String)oStatusXml;
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(xml);
					XmlNode documentElement = doc.DocumentElement;
                    // Buttons and LEDs are updated before the values are read, so a missing
                    // element further down still leaves them current.
                    BSMGlobals.SetPumpButtons(iRemoteBSM, toolbar);
                    bsmTopForm.SetBSMLeds(this, doc, powerLed, statusLed);
                    
                    // Elements are looked up by exact name, including the CompressabilityA
                    // spelling. CD ratio and compressibility are shown as sent, while ripple
                    // values pass through Globals.LocalizePressure.
                    CDRatioA.Text = documentElement["CDRatioA"].InnerText;
                    CompressibilityA.Text = documentElement["CompressabilityA"].InnerText;
                    minRippleA.Text = Globals.LocalizePressure(documentElement["PressureRippleAMin"].InnerText);
                    maxRippleA.Text = Globals.LocalizePressure(documentElement["PressureRippleAMax"].InnerText);
                    deltaRippleA.Text = Globals.LocalizePressure(documentElement["PressureRippleADelta"].InnerText);
                    CDRatioB.Text = documentElement["CDRatioB"].InnerText;
                    CompressibilityB.Text = documentElement["CompressabilityB"].InnerText;
                    minRippleB.Text = Globals.LocalizePressure(documentElement["PressureRippleBMin"].InnerText);
                    maxRippleB.Text = Globals.LocalizePressure(documentElement["PressureRippleBMax"].InnerText);
                    deltaRippleB.Text = Globals.LocalizePressure(documentElement["PressureRippleBDelta"].InnerText);

                   // This assignment runs after SetBSMLeds, so the LedState element has the final
                   // say over statusLed whenever the XML contains it.
                   statusLed.Mode = statusLEDResource.StringToMode(documentElement["LedState"].InnerText);
				}
                else
                    bsmTopForm.SetBSMLeds(this, null, powerLed, statusLed);
            
            
            }
			catch ( Exception exception)
			{
                TraceLog.WriteException(exception);
			}
        }

        /// <summary>
        /// Turning updates on here and off in Deactivate keeps polling limited to the form the user
        /// is viewing.
        /// </summary>
        private void BSMPerformanceForm_Activated(object sender, System.EventArgs e)
        {
            realtimeThread.EnableUpdates = true;

            // Localize the pressure-units label
            LocalizePressureUnits();

            // Establish the help behavior when this form is active
            F1HelpFilter.SetHelpID(this, helpFile, helpKeyword);
        }

        private void BSMPerformanceForm_Deactivate(object sender, System.EventArgs e)
        {
            realtimeThread.EnableUpdates = false;
            // Reset to default help behavior
            F1HelpFilter.SetDefaultHelpID();
        }
		/// <summary>
		/// statusObject is set to null first, so the out parameter is assigned even when iRemoteBSM
		/// is null or PumpStatusXml throws; in both cases the caller receives null, which the
		/// display handler treats as having no data.
		/// </summary>
		private void realtimeThread_RealTimeThreadEvent(out Object statusObject)
		{
			statusObject = null;
			try
			{
				if ( iRemoteBSM != null )
				{
					statusObject = iRemoteBSM.PumpStatusXml;
				}
			}
			catch ( Exception exception)
			{
                TraceLog.WriteException(exception);
			}
		}

        /// <summary>
        /// label2 sits in panel3 and label8 in panel1, so one call gives both panels the same
        /// heading text.
        /// </summary>
        public void SetTextOfALabels(string text)
        {
            label2.Text = text;
            label8.Text = text;
        }

 
    }
}
