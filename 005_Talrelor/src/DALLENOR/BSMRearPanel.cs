/*
 * A Windows Forms dialog that shows the rear-panel switches and inputs of a remote device and lets
 * the user toggle four of those switches. The constructor that takes an IRemoteBSM creates a
 * RealtimeThread and hooks two handlers to it. One handler supplies the device's status XML. The
 * other parses status XML into on/off images and cached switch flags. A switch click pauses
 * updates, flips the cached flag, sends the new state, waits, then resumes updates. Activation
 * turns updates on and installs this panel's F1 help page, and deactivation restores the help id
 * saved at activation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.ACQUITY.Remote;
using System.Threading;
using Server = global::Talrelor.ACQUITY.Remote.ServerLibEnum;
using System.Xml;
using Microsoft.Samples;

namespace Talrelor.ACQUITY
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BSMRearPanel : Form
    {
        /// <summary>
        /// Only the IRemoteBSM constructor creates this. Dispose, activation and every switch click
        /// dereference it.
        /// </summary>
        private RealtimeThread realtimeThread;
        private ConsoleButton ContactScreenCloseButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Index 0 is shown for an off switch and index 1 for an on switch, as picked in the status
        /// handler.
        /// </summary>
        private System.Windows.Forms.ImageList ContactClosureImages;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox channel2Image;
        private System.Windows.Forms.PictureBox channel1Image;
        private System.Windows.Forms.PictureBox switch1;
        private ConsoleLabel switch1Label;
        private System.Windows.Forms.PictureBox switchRunStopped;
        private ConsoleLabel runStoppedLabel;
        private System.Windows.Forms.PictureBox switch2;
        private ConsoleLabel switch2Label;
        private System.Windows.Forms.PictureBox switch3;
        private ConsoleLabel switch3Label;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This and the other switch flags are rewritten by each status update and flipped locally
        /// by OnClickSwitch before a command is sent.
        /// </summary>
        private bool switch1On;
        private bool switch2On;
        private bool switch3On;
        private System.Windows.Forms.PictureBox startGradientInput;
        private System.Windows.Forms.PictureBox stopFlowInput;
        private System.Windows.Forms.PictureBox aux1Input;
        private System.Windows.Forms.PictureBox aux2Input;
        /// <summary>
        /// Indexed like ContactClosureImages: 0 when the input's status text differs from the "on"
        /// string, 1 when it matches.
        /// </summary>
        private System.Windows.Forms.ImageList inputImages;
        private bool switchRunStoppedOn;
        private ConsoleLabel rightConnectorLabel;
        private ConsoleLabel gradientStartLabel;
        private ConsoleLabel groundLeft10Label;
        private ConsoleLabel leftConnectorLabel;
        private ConsoleLabel left1;
        private ConsoleLabel left2;
        private ConsoleLabel left3;
        private ConsoleLabel left4;
        private ConsoleLabel left5;
        private ConsoleLabel left6;
        private ConsoleLabel left7;
        private ConsoleLabel left8;
        private ConsoleLabel left9;
        private ConsoleLabel left10;
        private ConsoleLabel right1;
        private ConsoleLabel right2;
        private ConsoleLabel right3;
        private ConsoleLabel right4;
        private ConsoleLabel right5;
        private ConsoleLabel right6;
        private ConsoleLabel right7;
        private ConsoleLabel right8;
        private ConsoleLabel right9;
        private ConsoleLabel right10;
        private ConsoleLabel groundLeft5Label;
        private ConsoleLabel analog2Label;
        private ConsoleLabel analog1Label;
        private ConsoleLabel groundRight5Label;
        private ConsoleLabel stopFlowLabel;
        private ConsoleLabel left11;
        private ConsoleLabel left12;
        private ConsoleLabel right11;
        private ConsoleLabel right12;
        private ConsoleLabel aux1Label;
        private ConsoleLabel aux2Label;
        private ConsoleLabel groundRight10Label;
        /// <summary>
        /// Together with keyword, this holds the help id that was active before this panel was
        /// activated, so Deactivate can put it back.
        /// </summary>
        private string filename;
        private string keyword;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        /// <summary>
        /// Both the status poll and the switch command go through this. While it is null, the poll
        /// yields null, which the display handler ignores.
        /// </summary>
        private IRemoteBSM iRemoteBSM = null;
        private bool initialized = false;

        public BSMRearPanel()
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

		/// <summary>
		/// InitializeComponent runs before the thread is created, so the images and picture boxes
		/// exist before any status handler can touch them. Exceptions here are caught without being
		/// logged.
		/// </summary>
		public BSMRearPanel(IRemoteBSM iRemote)
		{
            try
            {
                InitializeComponent();
                iRemoteBSM = iRemote;

                ConsoleStyles.ChangeBackground(this, BackgroundStyleType.Hidden);

                realtimeThread = new RealtimeThread(this);
                realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            }
            catch (Exception ex)
            {
            }
        }
		
		/// <summary>
		/// Updates are switched off and both handlers removed before the designer components are
		/// disposed. Removing with a fresh delegate works because delegate equality compares target
		/// and method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            try
            {
                realtimeThread.EnableUpdates = false;
                realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);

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
            }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSMRearPanel));
            this.ContactScreenCloseButton = new Talrelor.ACQUITY.ConsoleButton();
            this.rightConnectorLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.gradientStartLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.switch1Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.groundLeft10Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.leftConnectorLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.right1 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right10 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right7 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right9 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right8 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right6 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right5 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right4 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right3 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right2 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left2 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left3 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left4 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left5 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left6 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left8 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left9 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left7 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left10 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left1 = new Talrelor.ACQUITY.ConsoleLabel();
            this.switch1 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groundLeft5Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.channel2Image = new System.Windows.Forms.PictureBox();
            this.analog2Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.analog1Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.channel1Image = new System.Windows.Forms.PictureBox();
            this.groundRight5Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.startGradientInput = new System.Windows.Forms.PictureBox();
            this.stopFlowLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.stopFlowInput = new System.Windows.Forms.PictureBox();
            this.ContactClosureImages = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.left11 = new Talrelor.ACQUITY.ConsoleLabel();
            this.left12 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right11 = new Talrelor.ACQUITY.ConsoleLabel();
            this.right12 = new Talrelor.ACQUITY.ConsoleLabel();
            this.aux1Input = new System.Windows.Forms.PictureBox();
            this.aux1Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.aux2Input = new System.Windows.Forms.PictureBox();
            this.aux2Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.switchRunStopped = new System.Windows.Forms.PictureBox();
            this.runStoppedLabel = new Talrelor.ACQUITY.ConsoleLabel();
            this.switch2 = new System.Windows.Forms.PictureBox();
            this.switch2Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.switch3 = new System.Windows.Forms.PictureBox();
            this.switch3Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.groundRight10Label = new Talrelor.ACQUITY.ConsoleLabel();
            this.inputImages = new System.Windows.Forms.ImageList(this.components);
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.ContactScreenCloseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightConnectorLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientStartLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch1Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groundLeft10Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftConnectorLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groundLeft5Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channel2Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analog2Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analog1Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channel1Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groundRight5Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startGradientInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopFlowLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopFlowInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.left12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.right12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aux1Input)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aux1Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aux2Input)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aux2Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchRunStopped)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runStoppedLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch2Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch3Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groundRight10Label)).BeginInit();
            this.SuspendLayout();
            // 
            // ContactScreenCloseButton
            // 
            this.ContactScreenCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ContactScreenCloseButton.BackColor = System.Drawing.Color.GreenYellow;
            this.ContactScreenCloseButton.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Normal;
            this.ContactScreenCloseButton.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusMessages;
            this.ContactScreenCloseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ContactScreenCloseButton.Exclusive = false;
            this.ContactScreenCloseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ContactScreenCloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContactScreenCloseButton.ForeColor = System.Drawing.Color.Black;
            this.ContactScreenCloseButton.HasError = false;
            this.ContactScreenCloseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.ContactScreenCloseButton, "ContactScreenCloseButton");
            this.ContactScreenCloseButton.Name = "ContactScreenCloseButton";
            this.ContactScreenCloseButton.Offline = false;
            this.ContactScreenCloseButton.TabIndex = 2;
            this.ContactScreenCloseButton.ToolTip = "";
            this.ContactScreenCloseButton.UseVisualStyleBackColor = false;
            this.ContactScreenCloseButton.Click += new System.EventHandler(this.ContactScreenCloseButton_Click);
            // 
            // rightConnectorLabel
            // 
            this.rightConnectorLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.rightConnectorLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.rightConnectorLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusErrors;
            this.rightConnectorLabel.DecimalPlaces = -1;
            this.rightConnectorLabel.Exclusive = false;
            this.rightConnectorLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightConnectorLabel.ForeColor = System.Drawing.Color.Navy;
            this.rightConnectorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.rightConnectorLabel, "rightConnectorLabel");
            this.rightConnectorLabel.Name = "rightConnectorLabel";
            this.rightConnectorLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.rightConnectorLabel.Offline = false;
            this.rightConnectorLabel.TabIndex = 5;
            this.rightConnectorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rightConnectorLabel.WordWrap = false;
            // 
            // gradientStartLabel
            // 
            this.gradientStartLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.gradientStartLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.gradientStartLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.gradientStartLabel.DecimalPlaces = -1;
            this.gradientStartLabel.Exclusive = false;
            this.gradientStartLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gradientStartLabel.ForeColor = System.Drawing.Color.Navy;
            this.gradientStartLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.gradientStartLabel, "gradientStartLabel");
            this.gradientStartLabel.Name = "gradientStartLabel";
            this.gradientStartLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.gradientStartLabel.Offline = false;
            this.gradientStartLabel.TabIndex = 19;
            this.gradientStartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.gradientStartLabel.WordWrap = false;
            // 
            // switch1Label
            // 
            this.switch1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.switch1Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.switch1Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.switch1Label.DecimalPlaces = -1;
            this.switch1Label.Exclusive = false;
            this.switch1Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switch1Label.ForeColor = System.Drawing.Color.Navy;
            this.switch1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.switch1Label, "switch1Label");
            this.switch1Label.Name = "switch1Label";
            this.switch1Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.switch1Label.Offline = false;
            this.switch1Label.TabIndex = 22;
            this.switch1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.switch1Label.WordWrap = false;
            // 
            // groundLeft10Label
            // 
            this.groundLeft10Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.groundLeft10Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.groundLeft10Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.groundLeft10Label.DecimalPlaces = -1;
            this.groundLeft10Label.Exclusive = false;
            this.groundLeft10Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groundLeft10Label.ForeColor = System.Drawing.Color.Navy;
            this.groundLeft10Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.groundLeft10Label, "groundLeft10Label");
            this.groundLeft10Label.Name = "groundLeft10Label";
            this.groundLeft10Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.groundLeft10Label.Offline = false;
            this.groundLeft10Label.TabIndex = 24;
            this.groundLeft10Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groundLeft10Label.WordWrap = false;
            // 
            // leftConnectorLabel
            // 
            this.leftConnectorLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.leftConnectorLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.leftConnectorLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusErrors;
            this.leftConnectorLabel.DecimalPlaces = -1;
            this.leftConnectorLabel.Exclusive = false;
            this.leftConnectorLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftConnectorLabel.ForeColor = System.Drawing.Color.Navy;
            this.leftConnectorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.leftConnectorLabel, "leftConnectorLabel");
            this.leftConnectorLabel.Name = "leftConnectorLabel";
            this.leftConnectorLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.leftConnectorLabel.Offline = false;
            this.leftConnectorLabel.TabIndex = 25;
            this.leftConnectorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.leftConnectorLabel.WordWrap = false;
            // 
            // right1
            // 
            this.right1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right1.DecimalPlaces = 0;
            this.right1.Exclusive = false;
            this.right1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right1.ForeColor = System.Drawing.Color.Navy;
            this.right1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right1, "right1");
            this.right1.Name = "right1";
            this.right1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right1.Offline = false;
            this.right1.TabIndex = 26;
            this.right1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right1.WordWrap = false;
            // 
            // right10
            // 
            this.right10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right10.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right10.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right10.DecimalPlaces = 0;
            this.right10.Exclusive = false;
            this.right10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right10.ForeColor = System.Drawing.Color.Navy;
            this.right10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right10, "right10");
            this.right10.Name = "right10";
            this.right10.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right10.Offline = false;
            this.right10.TabIndex = 27;
            this.right10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right10.WordWrap = false;
            // 
            // right7
            // 
            this.right7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right7.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right7.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right7.DecimalPlaces = 0;
            this.right7.Exclusive = false;
            this.right7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right7.ForeColor = System.Drawing.Color.Navy;
            this.right7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right7, "right7");
            this.right7.Name = "right7";
            this.right7.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right7.Offline = false;
            this.right7.TabIndex = 28;
            this.right7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right7.WordWrap = false;
            // 
            // right9
            // 
            this.right9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right9.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right9.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right9.DecimalPlaces = 0;
            this.right9.Exclusive = false;
            this.right9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right9.ForeColor = System.Drawing.Color.Navy;
            this.right9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right9, "right9");
            this.right9.Name = "right9";
            this.right9.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right9.Offline = false;
            this.right9.TabIndex = 30;
            this.right9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right9.WordWrap = false;
            // 
            // right8
            // 
            this.right8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right8.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right8.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right8.DecimalPlaces = 0;
            this.right8.Exclusive = false;
            this.right8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right8.ForeColor = System.Drawing.Color.Navy;
            this.right8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right8, "right8");
            this.right8.Name = "right8";
            this.right8.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right8.Offline = false;
            this.right8.TabIndex = 32;
            this.right8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right8.WordWrap = false;
            // 
            // right6
            // 
            this.right6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right6.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right6.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right6.DecimalPlaces = 0;
            this.right6.Exclusive = false;
            this.right6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right6.ForeColor = System.Drawing.Color.Navy;
            this.right6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right6, "right6");
            this.right6.Name = "right6";
            this.right6.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right6.Offline = false;
            this.right6.TabIndex = 33;
            this.right6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right6.WordWrap = false;
            // 
            // right5
            // 
            this.right5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right5.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right5.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right5.DecimalPlaces = 0;
            this.right5.Exclusive = false;
            this.right5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right5.ForeColor = System.Drawing.Color.Navy;
            this.right5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right5, "right5");
            this.right5.Name = "right5";
            this.right5.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right5.Offline = false;
            this.right5.TabIndex = 34;
            this.right5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right5.WordWrap = false;
            // 
            // right4
            // 
            this.right4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right4.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right4.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right4.DecimalPlaces = 0;
            this.right4.Exclusive = false;
            this.right4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right4.ForeColor = System.Drawing.Color.Navy;
            this.right4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right4, "right4");
            this.right4.Name = "right4";
            this.right4.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right4.Offline = false;
            this.right4.TabIndex = 35;
            this.right4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right4.WordWrap = false;
            // 
            // right3
            // 
            this.right3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right3.DecimalPlaces = 0;
            this.right3.Exclusive = false;
            this.right3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right3.ForeColor = System.Drawing.Color.Navy;
            this.right3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right3, "right3");
            this.right3.Name = "right3";
            this.right3.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right3.Offline = false;
            this.right3.TabIndex = 36;
            this.right3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right3.WordWrap = false;
            // 
            // right2
            // 
            this.right2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right2.DecimalPlaces = 0;
            this.right2.Exclusive = false;
            this.right2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right2.ForeColor = System.Drawing.Color.Navy;
            this.right2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right2, "right2");
            this.right2.Name = "right2";
            this.right2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right2.Offline = false;
            this.right2.TabIndex = 37;
            this.right2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right2.WordWrap = false;
            // 
            // left2
            // 
            this.left2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left2.DecimalPlaces = 0;
            this.left2.Exclusive = false;
            this.left2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left2.ForeColor = System.Drawing.Color.Navy;
            this.left2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left2, "left2");
            this.left2.Name = "left2";
            this.left2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left2.Offline = false;
            this.left2.TabIndex = 49;
            this.left2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left2.WordWrap = false;
            // 
            // left3
            // 
            this.left3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left3.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left3.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left3.DecimalPlaces = 0;
            this.left3.Exclusive = false;
            this.left3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left3.ForeColor = System.Drawing.Color.Navy;
            this.left3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left3, "left3");
            this.left3.Name = "left3";
            this.left3.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left3.Offline = false;
            this.left3.TabIndex = 48;
            this.left3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left3.WordWrap = false;
            // 
            // left4
            // 
            this.left4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left4.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left4.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left4.DecimalPlaces = 0;
            this.left4.Exclusive = false;
            this.left4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left4.ForeColor = System.Drawing.Color.Navy;
            this.left4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left4, "left4");
            this.left4.Name = "left4";
            this.left4.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left4.Offline = false;
            this.left4.TabIndex = 47;
            this.left4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left4.WordWrap = false;
            // 
            // left5
            // 
            this.left5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left5.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left5.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left5.DecimalPlaces = 0;
            this.left5.Exclusive = false;
            this.left5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left5.ForeColor = System.Drawing.Color.Navy;
            this.left5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left5, "left5");
            this.left5.Name = "left5";
            this.left5.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left5.Offline = false;
            this.left5.TabIndex = 46;
            this.left5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left5.WordWrap = false;
            // 
            // left6
            // 
            this.left6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left6.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left6.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left6.DecimalPlaces = 0;
            this.left6.Exclusive = false;
            this.left6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left6.ForeColor = System.Drawing.Color.Navy;
            this.left6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left6, "left6");
            this.left6.Name = "left6";
            this.left6.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left6.Offline = false;
            this.left6.TabIndex = 45;
            this.left6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left6.WordWrap = false;
            // 
            // left8
            // 
            this.left8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left8.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left8.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left8.DecimalPlaces = 0;
            this.left8.Exclusive = false;
            this.left8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left8.ForeColor = System.Drawing.Color.Navy;
            this.left8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left8, "left8");
            this.left8.Name = "left8";
            this.left8.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left8.Offline = false;
            this.left8.TabIndex = 44;
            this.left8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left8.WordWrap = false;
            // 
            // left9
            // 
            this.left9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left9.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left9.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left9.DecimalPlaces = 0;
            this.left9.Exclusive = false;
            this.left9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left9.ForeColor = System.Drawing.Color.Navy;
            this.left9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left9, "left9");
            this.left9.Name = "left9";
            this.left9.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left9.Offline = false;
            this.left9.TabIndex = 42;
            this.left9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left9.WordWrap = false;
            // 
            // left7
            // 
            this.left7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left7.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left7.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left7.DecimalPlaces = 0;
            this.left7.Exclusive = false;
            this.left7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left7.ForeColor = System.Drawing.Color.Navy;
            this.left7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left7, "left7");
            this.left7.Name = "left7";
            this.left7.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left7.Offline = false;
            this.left7.TabIndex = 40;
            this.left7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left7.WordWrap = false;
            // 
            // left10
            // 
            this.left10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left10.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left10.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left10.DecimalPlaces = 0;
            this.left10.Exclusive = false;
            this.left10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left10.ForeColor = System.Drawing.Color.Navy;
            this.left10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left10, "left10");
            this.left10.Name = "left10";
            this.left10.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left10.Offline = false;
            this.left10.TabIndex = 39;
            this.left10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left10.WordWrap = false;
            // 
            // left1
            // 
            this.left1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left1.DecimalPlaces = 0;
            this.left1.Exclusive = false;
            this.left1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left1.ForeColor = System.Drawing.Color.Navy;
            this.left1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left1, "left1");
            this.left1.Name = "left1";
            this.left1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left1.Offline = false;
            this.left1.TabIndex = 38;
            this.left1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left1.WordWrap = false;
            // 
            // switch1
            // 
            this.switch1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch1.Image = ((System.Drawing.Image)(resources.GetObject("switch1.Image")));
            this.switch1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.switch1, "switch1");
            this.switch1.Name = "switch1";
            this.switch1.TabIndex = 51;
            this.switch1.TabStop = false;
            this.switch1.Click += new System.EventHandler(this.switch1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 52;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabIndex = 53;
            this.pictureBox2.TabStop = false;
            // 
            // groundLeft5Label
            // 
            this.groundLeft5Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.groundLeft5Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.groundLeft5Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.groundLeft5Label.DecimalPlaces = -1;
            this.groundLeft5Label.Exclusive = false;
            this.groundLeft5Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groundLeft5Label.ForeColor = System.Drawing.Color.Navy;
            this.groundLeft5Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.groundLeft5Label, "groundLeft5Label");
            this.groundLeft5Label.Name = "groundLeft5Label";
            this.groundLeft5Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.groundLeft5Label.Offline = false;
            this.groundLeft5Label.TabIndex = 54;
            this.groundLeft5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groundLeft5Label.WordWrap = false;
            // 
            // channel2Image
            // 
            this.channel2Image.Image = ((System.Drawing.Image)(resources.GetObject("channel2Image.Image")));
            this.channel2Image.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.channel2Image, "channel2Image");
            this.channel2Image.Name = "channel2Image";
            this.channel2Image.TabIndex = 55;
            this.channel2Image.TabStop = false;
            // 
            // analog2Label
            // 
            this.analog2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.analog2Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.analog2Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.analog2Label.DecimalPlaces = -1;
            this.analog2Label.Exclusive = false;
            this.analog2Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.analog2Label.ForeColor = System.Drawing.Color.Navy;
            this.analog2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.analog2Label, "analog2Label");
            this.analog2Label.Name = "analog2Label";
            this.analog2Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.analog2Label.Offline = false;
            this.analog2Label.TabIndex = 56;
            this.analog2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.analog2Label.WordWrap = false;
            // 
            // analog1Label
            // 
            this.analog1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.analog1Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.analog1Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.analog1Label.DecimalPlaces = -1;
            this.analog1Label.Exclusive = false;
            this.analog1Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.analog1Label.ForeColor = System.Drawing.Color.Navy;
            this.analog1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.analog1Label, "analog1Label");
            this.analog1Label.Name = "analog1Label";
            this.analog1Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.analog1Label.Offline = false;
            this.analog1Label.TabIndex = 58;
            this.analog1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.analog1Label.WordWrap = false;
            // 
            // channel1Image
            // 
            this.channel1Image.Image = ((System.Drawing.Image)(resources.GetObject("channel1Image.Image")));
            this.channel1Image.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.channel1Image, "channel1Image");
            this.channel1Image.Name = "channel1Image";
            this.channel1Image.TabIndex = 57;
            this.channel1Image.TabStop = false;
            // 
            // groundRight5Label
            // 
            this.groundRight5Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.groundRight5Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.groundRight5Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.groundRight5Label.DecimalPlaces = -1;
            this.groundRight5Label.Exclusive = false;
            this.groundRight5Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groundRight5Label.ForeColor = System.Drawing.Color.Navy;
            this.groundRight5Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.groundRight5Label, "groundRight5Label");
            this.groundRight5Label.Name = "groundRight5Label";
            this.groundRight5Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.groundRight5Label.Offline = false;
            this.groundRight5Label.TabIndex = 59;
            this.groundRight5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groundRight5Label.WordWrap = false;
            // 
            // startGradientInput
            // 
            this.startGradientInput.Image = ((System.Drawing.Image)(resources.GetObject("startGradientInput.Image")));
            this.startGradientInput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.startGradientInput, "startGradientInput");
            this.startGradientInput.Name = "startGradientInput";
            this.startGradientInput.TabIndex = 61;
            this.startGradientInput.TabStop = false;
            // 
            // stopFlowLabel
            // 
            this.stopFlowLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.stopFlowLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.stopFlowLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.stopFlowLabel.DecimalPlaces = -1;
            this.stopFlowLabel.Exclusive = false;
            this.stopFlowLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.stopFlowLabel.ForeColor = System.Drawing.Color.Navy;
            this.stopFlowLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.stopFlowLabel, "stopFlowLabel");
            this.stopFlowLabel.Name = "stopFlowLabel";
            this.stopFlowLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.stopFlowLabel.Offline = false;
            this.stopFlowLabel.TabIndex = 67;
            this.stopFlowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stopFlowLabel.WordWrap = false;
            // 
            // stopFlowInput
            // 
            this.stopFlowInput.Image = ((System.Drawing.Image)(resources.GetObject("stopFlowInput.Image")));
            this.stopFlowInput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.stopFlowInput, "stopFlowInput");
            this.stopFlowInput.Name = "stopFlowInput";
            this.stopFlowInput.TabIndex = 68;
            this.stopFlowInput.TabStop = false;
            // 
            // ContactClosureImages
            // 
            this.ContactClosureImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ContactClosureImages.ImageStream")));
            this.ContactClosureImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ContactClosureImages.Images.SetKeyName(0, "");
            this.ContactClosureImages.Images.SetKeyName(1, "");
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabIndex = 72;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabIndex = 73;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pictureBox12, "pictureBox12");
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.TabIndex = 74;
            this.pictureBox12.TabStop = false;
            // 
            // left11
            // 
            this.left11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left11.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left11.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left11.DecimalPlaces = 0;
            this.left11.Exclusive = false;
            this.left11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left11.ForeColor = System.Drawing.Color.Navy;
            this.left11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left11, "left11");
            this.left11.Name = "left11";
            this.left11.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left11.Offline = false;
            this.left11.TabIndex = 75;
            this.left11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left11.WordWrap = false;
            // 
            // left12
            // 
            this.left12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.left12.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.left12.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.left12.DecimalPlaces = 0;
            this.left12.Exclusive = false;
            this.left12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.left12.ForeColor = System.Drawing.Color.Navy;
            this.left12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.left12, "left12");
            this.left12.Name = "left12";
            this.left12.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.left12.Offline = false;
            this.left12.TabIndex = 76;
            this.left12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.left12.WordWrap = false;
            // 
            // right11
            // 
            this.right11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right11.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right11.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right11.DecimalPlaces = 0;
            this.right11.Exclusive = false;
            this.right11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right11.ForeColor = System.Drawing.Color.Navy;
            this.right11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right11, "right11");
            this.right11.Name = "right11";
            this.right11.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right11.Offline = false;
            this.right11.TabIndex = 77;
            this.right11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right11.WordWrap = false;
            // 
            // right12
            // 
            this.right12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.right12.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.right12.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.StatusNoErrors;
            this.right12.DecimalPlaces = 0;
            this.right12.Exclusive = false;
            this.right12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.right12.ForeColor = System.Drawing.Color.Navy;
            this.right12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.right12, "right12");
            this.right12.Name = "right12";
            this.right12.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.right12.Offline = false;
            this.right12.TabIndex = 78;
            this.right12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.right12.WordWrap = false;
            // 
            // aux1Input
            // 
            this.aux1Input.Image = ((System.Drawing.Image)(resources.GetObject("aux1Input.Image")));
            this.aux1Input.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.aux1Input, "aux1Input");
            this.aux1Input.Name = "aux1Input";
            this.aux1Input.TabIndex = 80;
            this.aux1Input.TabStop = false;
            // 
            // aux1Label
            // 
            this.aux1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.aux1Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.aux1Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.aux1Label.DecimalPlaces = -1;
            this.aux1Label.Exclusive = false;
            this.aux1Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.aux1Label.ForeColor = System.Drawing.Color.Navy;
            this.aux1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.aux1Label, "aux1Label");
            this.aux1Label.Name = "aux1Label";
            this.aux1Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.aux1Label.Offline = false;
            this.aux1Label.TabIndex = 79;
            this.aux1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aux1Label.WordWrap = false;
            // 
            // aux2Input
            // 
            this.aux2Input.Image = ((System.Drawing.Image)(resources.GetObject("aux2Input.Image")));
            this.aux2Input.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.aux2Input, "aux2Input");
            this.aux2Input.Name = "aux2Input";
            this.aux2Input.TabIndex = 82;
            this.aux2Input.TabStop = false;
            // 
            // aux2Label
            // 
            this.aux2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.aux2Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.aux2Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.aux2Label.DecimalPlaces = -1;
            this.aux2Label.Exclusive = false;
            this.aux2Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.aux2Label.ForeColor = System.Drawing.Color.Navy;
            this.aux2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.aux2Label, "aux2Label");
            this.aux2Label.Name = "aux2Label";
            this.aux2Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.aux2Label.Offline = false;
            this.aux2Label.TabIndex = 81;
            this.aux2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aux2Label.WordWrap = false;
            // 
            // switchRunStopped
            // 
            this.switchRunStopped.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switchRunStopped.Image = ((System.Drawing.Image)(resources.GetObject("switchRunStopped.Image")));
            this.switchRunStopped.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.switchRunStopped, "switchRunStopped");
            this.switchRunStopped.Name = "switchRunStopped";
            this.switchRunStopped.TabIndex = 86;
            this.switchRunStopped.TabStop = false;
            this.switchRunStopped.Click += new System.EventHandler(this.switchRunStopped_Click);
            // 
            // runStoppedLabel
            // 
            this.runStoppedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.runStoppedLabel.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.runStoppedLabel.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.runStoppedLabel.DecimalPlaces = -1;
            this.runStoppedLabel.Exclusive = false;
            this.runStoppedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.runStoppedLabel.ForeColor = System.Drawing.Color.Navy;
            this.runStoppedLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.runStoppedLabel, "runStoppedLabel");
            this.runStoppedLabel.Name = "runStoppedLabel";
            this.runStoppedLabel.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.runStoppedLabel.Offline = false;
            this.runStoppedLabel.TabIndex = 85;
            this.runStoppedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.runStoppedLabel.WordWrap = false;
            // 
            // switch2
            // 
            this.switch2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch2.Image = ((System.Drawing.Image)(resources.GetObject("switch2.Image")));
            this.switch2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.switch2, "switch2");
            this.switch2.Name = "switch2";
            this.switch2.TabIndex = 88;
            this.switch2.TabStop = false;
            this.switch2.Click += new System.EventHandler(this.switch2_Click);
            // 
            // switch2Label
            // 
            this.switch2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.switch2Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.switch2Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.switch2Label.DecimalPlaces = -1;
            this.switch2Label.Exclusive = false;
            this.switch2Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switch2Label.ForeColor = System.Drawing.Color.Navy;
            this.switch2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.switch2Label, "switch2Label");
            this.switch2Label.Name = "switch2Label";
            this.switch2Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.switch2Label.Offline = false;
            this.switch2Label.TabIndex = 87;
            this.switch2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.switch2Label.WordWrap = false;
            // 
            // switch3
            // 
            this.switch3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.switch3.Image = ((System.Drawing.Image)(resources.GetObject("switch3.Image")));
            this.switch3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.switch3, "switch3");
            this.switch3.Name = "switch3";
            this.switch3.TabIndex = 90;
            this.switch3.TabStop = false;
            this.switch3.Click += new System.EventHandler(this.switch3_Click);
            // 
            // switch3Label
            // 
            this.switch3Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.switch3Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.switch3Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.switch3Label.DecimalPlaces = -1;
            this.switch3Label.Exclusive = false;
            this.switch3Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switch3Label.ForeColor = System.Drawing.Color.Navy;
            this.switch3Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.switch3Label, "switch3Label");
            this.switch3Label.Name = "switch3Label";
            this.switch3Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.switch3Label.Offline = false;
            this.switch3Label.TabIndex = 89;
            this.switch3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.switch3Label.WordWrap = false;
            // 
            // pictureBox19
            // 
            this.pictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox19.Image")));
            this.pictureBox19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pictureBox19, "pictureBox19");
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.TabIndex = 92;
            this.pictureBox19.TabStop = false;
            // 
            // groundRight10Label
            // 
            this.groundRight10Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.groundRight10Label.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Hidden;
            this.groundRight10Label.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.SystemBody;
            this.groundRight10Label.DecimalPlaces = -1;
            this.groundRight10Label.Exclusive = false;
            this.groundRight10Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groundRight10Label.ForeColor = System.Drawing.Color.Navy;
            this.groundRight10Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.groundRight10Label, "groundRight10Label");
            this.groundRight10Label.Name = "groundRight10Label";
            this.groundRight10Label.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.IntegerPositive;
            this.groundRight10Label.Offline = false;
            this.groundRight10Label.TabIndex = 91;
            this.groundRight10Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groundRight10Label.WordWrap = false;
            // 
            // inputImages
            // 
            this.inputImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("inputImages.ImageStream")));
            this.inputImages.TransparentColor = System.Drawing.Color.Transparent;
            this.inputImages.Images.SetKeyName(0, "");
            this.inputImages.Images.SetKeyName(1, "");
            // 
            // BSMRearPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.CancelButton = this.ContactScreenCloseButton;
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox19);
            this.Controls.Add(this.groundRight10Label);
            this.Controls.Add(this.switch3);
            this.Controls.Add(this.switch3Label);
            this.Controls.Add(this.switch2);
            this.Controls.Add(this.switch2Label);
            this.Controls.Add(this.switchRunStopped);
            this.Controls.Add(this.runStoppedLabel);
            this.Controls.Add(this.aux2Input);
            this.Controls.Add(this.aux2Label);
            this.Controls.Add(this.aux1Input);
            this.Controls.Add(this.aux1Label);
            this.Controls.Add(this.right12);
            this.Controls.Add(this.right11);
            this.Controls.Add(this.left12);
            this.Controls.Add(this.left11);
            this.Controls.Add(this.pictureBox12);
            this.Controls.Add(this.pictureBox11);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.stopFlowInput);
            this.Controls.Add(this.stopFlowLabel);
            this.Controls.Add(this.startGradientInput);
            this.Controls.Add(this.groundRight5Label);
            this.Controls.Add(this.analog1Label);
            this.Controls.Add(this.channel1Image);
            this.Controls.Add(this.analog2Label);
            this.Controls.Add(this.channel2Image);
            this.Controls.Add(this.groundLeft5Label);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.switch1);
            this.Controls.Add(this.left2);
            this.Controls.Add(this.left3);
            this.Controls.Add(this.left4);
            this.Controls.Add(this.left5);
            this.Controls.Add(this.left6);
            this.Controls.Add(this.left8);
            this.Controls.Add(this.left9);
            this.Controls.Add(this.left7);
            this.Controls.Add(this.left10);
            this.Controls.Add(this.left1);
            this.Controls.Add(this.right2);
            this.Controls.Add(this.right3);
            this.Controls.Add(this.right4);
            this.Controls.Add(this.right5);
            this.Controls.Add(this.right6);
            this.Controls.Add(this.right8);
            this.Controls.Add(this.right9);
            this.Controls.Add(this.right7);
            this.Controls.Add(this.right10);
            this.Controls.Add(this.right1);
            this.Controls.Add(this.leftConnectorLabel);
            this.Controls.Add(this.groundLeft10Label);
            this.Controls.Add(this.switch1Label);
            this.Controls.Add(this.gradientStartLabel);
            this.Controls.Add(this.rightConnectorLabel);
            this.Controls.Add(this.ContactScreenCloseButton);
            this.ForeColor = System.Drawing.Color.Navy;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BSMRearPanel";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Deactivate += new System.EventHandler(this.BSMRearPanel_Deactivate);
            this.Activated += new System.EventHandler(this.BSMRearPanel_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.ContactScreenCloseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightConnectorLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientStartLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch1Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groundLeft10Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftConnectorLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groundLeft5Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channel2Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.analog2Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.analog1Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channel1Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groundRight5Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startGradientInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopFlowLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopFlowInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.left12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.right12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aux1Input)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aux1Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aux2Input)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aux2Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchRunStopped)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runStoppedLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch2Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch3Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groundRight10Label)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion



        /// <summary>
        /// The designer also sets this button's DialogResult to OK and makes it the form's
        /// CancelButton, so Esc closes the dialog the same way.
        /// </summary>
        private void ContactScreenCloseButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Runs on the UI thread and blocks it for 2.7 s behind a wait cursor. Updates are paused
        /// first so the status handler, which overwrites these flags, cannot reset val mid-command.
        /// Example: switch1On false becomes true, and SetSwitchState(VHPSwitch1Event, true) is
        /// sent. The picture changes only when the next status update arrives after updates resume.
        /// </summary>
        private void OnClickSwitch(ref bool val, Server.VHPEventType sw)
        {
            Cursor.Current = Cursors.WaitCursor;
            realtimeThread.EnableUpdates = false;
            val = !val;
            BSMGlobals.Compat(iRemoteBSM.Name).SetSwitchState(sw,val);
            Thread.Sleep(2700);
            realtimeThread.EnableUpdates = true;
            Cursor.Current = Cursors.Default;
        }
        
        private void switchRunStopped_Click(object sender, EventArgs e)
        {
            // This switch maps to the fourth switch event, and its state is read back from the
            // Switch4 element.
            OnClickSwitch(ref switchRunStoppedOn, Server.VHPEventType.VHPSwitch4Event);
        }

        private void switch1_Click(object sender, EventArgs e)
        {
            OnClickSwitch(ref switch1On, Server.VHPEventType.VHPSwitch1Event);
        }

        private void switch2_Click(object sender, EventArgs e)
        {
            OnClickSwitch(ref switch2On, Server.VHPEventType.VHPSwitch2Event);
        }

        private void switch3_Click(object sender, EventArgs e)
        {
            OnClickSwitch(ref switch3On, Server.VHPEventType.VHPSwitch3Event);
        }

        private void BSMRearPanel_Activated(object sender, EventArgs e)
        {
            if (!initialized) initialized = true;
            // Updates are re-enabled on every activation, pairing with the pause in OnClickSwitch
            // and the shutdown in Dispose.
            realtimeThread.EnableUpdates = true;

            // Get the current help file name and keyword
            // Sign up to open correct help when user presses F1.
            F1HelpFilter.GetHelpID(ref filename, ref keyword);
            // GetHelpID must run first, so that the help id being replaced is the one saved for
            // Deactivate.
            F1HelpFilter.SetHelpID(this, null, @"Troubleshooting_and_Resolving_Problems/troubleshooting_rear_panel_input_output_connections.htm");
        }

        /// <summary>
        /// Expects a string holding an XML document whose root has Switch1–Switch4 and
        /// Input1–Input4 children. Each child is on only if its text equals the localized "on"
        /// string.
        /// </summary>
        private void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
        {
            try
            {
                if (oStatusXml != null) 
                {
                    string sData;
                    string xmlString = (string)oStatusXml;
                    XmlDocument doc = new XmlDocument();
                    // A null resolver stops LoadXml from fetching any external resources
                    // referenced by the status text.
                    doc.XmlResolver = null;
                    doc.LoadXml(xmlString);
                    XmlNode root = doc.DocumentElement;

                    string StatusON = Resources.GetICSEnumeration("tParameter1", "Parameter1On_1A");

                    // If an element is missing, the indexer returns null and InnerText throws. The
                    // catch then logs the error, and the controls not yet reached keep their
                    // previous images.
                    sData = root["Switch1"].InnerText;
                    // Example: Switch1 text equal to StatusON sets switch1On true and shows image
                    // 1. Any other text, including an empty string, gives false and image 0.
                    switch1On = (sData == StatusON);
                    switch1.Image = ContactClosureImages.Images[switch1On ? 1 : 0];

                    sData = root["Switch2"].InnerText;
                    switch2On = (sData == StatusON);
                    switch2.Image = ContactClosureImages.Images[switch2On ? 1 : 0];

                    sData = root["Switch3"].InnerText;
                    switch3On = (sData == StatusON);
                    switch3.Image = ContactClosureImages.Images[switch3On ? 1 : 0];

                    sData = root["Switch4"].InnerText;
                    switchRunStoppedOn = (sData == StatusON);
                    switchRunStopped.Image = ContactClosureImages.Images[switchRunStoppedOn ? 1 : 0];

                    // The input mapping is not in numeric order: Input1 drives the start-gradient
                    // picture, Input2 stop flow, Input3 aux 1 and Input4 aux 2.
                    sData = root["Input3"].InnerText;
                    aux1Input.Image = inputImages.Images[sData == StatusON ? 1 : 0];

                    sData = root["Input4"].InnerText;
                    aux2Input.Image = inputImages.Images[sData == StatusON ? 1 : 0];

                    sData = root["Input1"].InnerText;
                    startGradientInput.Image = inputImages.Images[sData == StatusON ? 1 : 0];

                    sData = root["Input2"].InnerText; 
                    stopFlowInput.Image = inputImages.Images[sData == StatusON ? 1 : 0];
                }
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        /// <summary>
        /// Restores the help id captured in the Activated handler.
        /// </summary>
        private void BSMRearPanel_Deactivate(object sender, EventArgs e)
        {
            // Sign off as a recipient for pressing F1.
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }

        /// <summary>
        /// Supplies the status object that the display handler parses. It yields null when no
        /// remote object was given.
        /// </summary>
        private void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            statusObject = null;

            if (iRemoteBSM != null)
            {
                statusObject = iRemoteBSM.PumpStatusXml;
            }
        }
    }
}
