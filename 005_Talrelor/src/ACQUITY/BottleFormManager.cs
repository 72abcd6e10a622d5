using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Talrelor.ACQUITY
{
	///  <summary>
	/// A Manager class for forms used on the BSM
	/// </summary>
	internal class BottleFormManager : IFormManager
	{
        /// <summary>
        /// Shared by every manager instance, so SetBottleLabels reaches whichever image the Image
        /// getter built first, whatever instrument the manager was set up for.
        /// </summary>
        protected static BottleInstrumentImage instrumentImage = null;
        private string instrumentId = "Bottles";

        /// <summary>
        /// Does nothing until the Image property has been read at least once, because no image
        /// exists before that.
        /// </summary>
        public static void SetBottleLabels(string solvent1, string solvent2)
        {
            if (instrumentImage != null)
                instrumentImage.SetSolventLabels(solvent1, solvent2);
        }

        /// <summary>
        /// Sets up the form manager for a new instrument
        /// </summary>
        /// <param name="instId">Instrument serial number, for use in titles</param>
        /// <param name="mdiParentForm">MDI Parent form of the UIAdapter.</param>
        /// <param name="showSystemHandler">Event handler to call to show the System GUI.</param>
        /// <param name="showPageHandler">Event handler to call to show page.</param>
        public void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler)
        {
            // Only the id is kept; the form, handlers and tree arguments are ignored because this
            // manager shows no forms of its own.
            instrumentId = instId;
        }

        /// <summary>
        /// Registers all form callbacks with the navigator tree
        /// for the MDI UI.  This method is called before the forms themselves exist.
        /// </summary>
        /// <param name="navigatorTree">The navigator tree to register all callbacks with.</param>
        public void RegisterCallbacks(ConsoleTreeView navigatorTree)
        {
        }

        /// <summary>
        /// Retreives the treeview node associated with Sub-System (BSM) functions.
        /// This method is called after the forms themselves exist.
        /// </summary>
        /// <returns>Navigator node for the Sub-System functions, or null if the item is not used.</returns>
        public System.Windows.Forms.TreeNode GetSubSystemNavigatorNode(string configuration)
        {
            // Null tells the caller that the bottles have no navigator node.
            return null;
        }

        /// <summary>
        /// Create the System and plotting forms
        /// </summary>
        public void LoadForms()
        {
        }

        /// <summary>
        /// Property TopFormNodeName indicates which node in the tree contains
        /// the form to be displayed
        /// </summary>
        public string TopFormNodeName
        {
            get
            {
                // Empty because there is no top form to show.
                return string.Empty;
            }
        }


        /// <summary>
        /// Property UseLongName
        /// </summary>
        public bool UseLongName
        {
            set
            {
                
            }
        }

        /// <summary>
        /// Method ShowForm
        /// </summary>
        public void ShowForm(string formName)
        {

        }

        /// <summary>
        /// Property AdditionalForms (string[])
        /// </summary>
        public string[] AdditionalForms
        {
            get
            {
                // Null rather than an empty array, so callers have to check for null before
                // looping.
                return null;
            }
        }

        /// <summary>
        /// Method SetSystemToolBar.
        /// </summary>
        public void SetSystemToolBar(ConsoleToolBar toolBar)
        {

        }

        /// <summary>
        /// Set up the System menu (in the system window)
        /// </summary>
        /// <param name="systemMenu">The menu control.</param>
        public void SetSystemMenu(Crownwood.DotNetMagic.Menus.MenuControl systemMenu)
        {

        }

        /// <summary>
        /// Method UpdateSystemGui
        /// </summary>
        public void UpdateSystemGui()
        {

        }

        /// <summary>
        /// Convert configuration info from Xml into text for the status line
        /// </summary>
        public bool XmlToText(string xmlIn, out string textOut)
        {
            // Always succeeds with empty text, so the bottles add nothing to the status line.
            textOut = string.Empty;
            return true;
        }

        /// <summary>
        /// Property ControlPanel
        /// </summary>
        public UserControl ControlPanel
        {
            get
            {
                // The bottles supply no control panel, status control, counters or remote
                // instrument; all of these getters return null.
                return null;
            }
        }

        /// <summary>
        /// Property StatusControl
        /// </summary>
        public UserControl StatusControl
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Property CounterControls
        /// </summary>
        public ICounterControl[] CounterControls
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// Property Instrument
        /// </summary>
        public Remote.IInstrumentBase Instrument
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Image for the Talrelor.ACQUITY instrument
        /// </summary>
        public virtual InstrumentImage Image
        {
            get
            {
                // Built lazily, once per process, under the fixed name "Bottles" rather than
                // instrumentId.
                if (instrumentImage == null)
                    instrumentImage = new BottleInstrumentImage("Bottles");

                return instrumentImage;
            }
        }

		/// <summary>
		/// Get the instrument's name
		/// </summary>
		public string InstrumentId
		{
			get
			{
				return instrumentId;
			}
		}
	}

    /// <summary>
    /// Represents a bottle drawing in the graphical representation of Talrelor.ACQUITY
    /// </summary>
    public class BottleInstrumentImage : InstrumentImage
    {
        private InstrumentImageOverlay solventOverlay1 = null;
        private InstrumentImageOverlay solventOverlay2 = null;
        private System.Windows.Forms.PictureBox bottlePictureBox;
        protected ConsoleLabel solventLabel1;
        protected ConsoleLabel solventLabel2;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;

        /// <summary>
        /// Virtual setters let a subclass with another layout move or hide its labels without
        /// touching the fields.
        /// </summary>
        protected virtual bool Solvent1LabelVisible { set { solventLabel1.Visible = value; } }
        protected virtual bool Solvent2LabelVisible { set { solventLabel2.Visible = value; } }
        protected virtual System.Drawing.Point Solvent1LabelPosition { set { solventLabel1.Location = value; } }
        protected virtual System.Drawing.Point Solvent2LabelPosition { set { solventLabel2.Location = value; } }
        /// <summary>
        /// Starts true, so labels show as soon as SetSolventLabels is first called.
        /// </summary>
        private bool enableUpdates = true;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless constructor for the designer; it only builds the controls, and an
        /// exception is traced rather than thrown so the designer still opens.
        /// </summary>
        public BottleInstrumentImage()
        {
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }


        /// <summary>
        /// Creates the graphical representation of the solvent bottles
        /// </summary>
        public BottleInstrumentImage(string moduleName)
            : base(moduleName, StackLocation.Right, 99)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Create overlay controls to change backcolor of labels
            solventOverlay1 = new InstrumentImageOverlay(solventLabel1);
            // The overlays wrap the labels, so InitializeComponent must run first or they would
            // wrap null.
            solventOverlay2 = new InstrumentImageOverlay(solventLabel2);

            pictureBox = bottlePictureBox;
            // Set because the labels are drawn on top of the bottle picture.
            needsTransparentBackground = true;
            ToolTipText = Resources.GetString("BottlesName");

            // Load bitmaps
            string bitmapFile = "Talrelor.ACQUITY.Images.Bottles.gif";
            string highLightedBitmapFile = "Talrelor.ACQUITY.Images.Bottlesglow.gif";
            // The fallback images come from this assembly; label positions are only set here, so
            // when the UI assembly supplies the images the resource layout positions stand.
            if (!LoadImagesFromUIAssy(bitmapFile, highLightedBitmapFile))
            {
                System.Reflection.Assembly assembly = this.GetType().Assembly;
                System.IO.Stream stream;

                stream = assembly.GetManifestResourceStream(bitmapFile);
                bitmap = new System.Drawing.Bitmap(stream);
                stream = assembly.GetManifestResourceStream(highLightedBitmapFile);
                bitmapHighLighted = new System.Drawing.Bitmap(stream);

                // Pixel positions in the unscaled bitmap; FinalUpdate moves the overlays once
                // scaling is known.
                Solvent1LabelPosition = new System.Drawing.Point(31, 65);
                Solvent2LabelPosition = new System.Drawing.Point(85, 65);
            }

            // Turn off LEDs for now
            leds = new PictureBox[0];
            ledLocations = new Point[0];

            // Perform initialization
            InitializeBase(0);
        }

        /// <summary>
        /// Enable or disable updates to faceplate.
        /// </summary>
        public bool EnableUpdates
        {
            get
            {
                return enableUpdates;
            }
            set
            {
                enableUpdates = value;
                // Hiding the labels when updates are off keeps stale solvent names off the image.
                Solvent1LabelVisible = enableUpdates;
                Solvent2LabelVisible = enableUpdates;
            }
        }

        /// <summary>
        /// Sets the solvent names shown on the bottle labels
        /// </summary>
        public void SetSolventLabels(string solvent1, string solvent2)
        {
            // Visibility follows the flag on every call; when updates are off the text is left as
            // it was and only hidden.
            Solvent1LabelVisible = enableUpdates;
            Solvent2LabelVisible = enableUpdates;

            if (enableUpdates)
            {
                solventLabel1.Text = solvent1;
                solventLabel2.Text = solvent2;
            }
        }

        /// <summary>
        /// Applies additional rendering operations after scaling operations are completed
        /// </summary>
        public override void FinalUpdate()
        {
            // Position overlays after scaling
            solventOverlay1.Reposition(scaling);
            // Must run after scaling, since the label positions are in unscaled bitmap pixels.
            solventOverlay2.Reposition(scaling);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Exceptions from disposal are swallowed so closing the console cannot fail here.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }
            catch (System.Exception)
            {
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BottleInstrumentImage));
            this.bottlePictureBox = new System.Windows.Forms.PictureBox();
            this.solventLabel1 = new ConsoleLabel();
            this.solventLabel2 = new ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.bottlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventLabel2)).BeginInit();
            this.SuspendLayout();
            // 
            // bottlePictureBox
            // 
            this.bottlePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this.bottlePictureBox, "bottlePictureBox");
            this.bottlePictureBox.Name = "bottlePictureBox";
            this.bottlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bottlePictureBox.TabIndex = 0;
            this.bottlePictureBox.TabStop = false;
            // 
            // solventLabel1
            // 
            this.solventLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.solventLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solventLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.solventLabel1.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Normal;
            this.solventLabel1.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.FF;
            this.solventLabel1.DecimalPlaces = 0;
            this.solventLabel1.Exclusive = false;
            this.solventLabel1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.solventLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.solventLabel1.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.solventLabel1, "solventLabel1");
            this.solventLabel1.MaximumSize = new System.Drawing.Size(24, 15);
            this.solventLabel1.MinimumSize = new System.Drawing.Size(24, 15);
            this.solventLabel1.Name = "solventLabel1";
            this.solventLabel1.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Free;
            this.solventLabel1.Offline = false;
            this.solventLabel1.TabIndex = 1;
            this.solventLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.solventLabel1.Visible = false;
            this.solventLabel1.WordWrap = false;
            // 
            // solventLabel2
            // 
            this.solventLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.solventLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solventLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.solventLabel2.ConsoleBackStyle = Talrelor.ACQUITY.BackgroundStyleType.Normal;
            this.solventLabel2.ConsoleFontStyle = Talrelor.ACQUITY.FontStyleType.FF;
            this.solventLabel2.DecimalPlaces = 0;
            this.solventLabel2.Exclusive = false;
            this.solventLabel2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.solventLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.solventLabel2.ForeColor = System.Drawing.Color.Navy;
            this.solventLabel2.Image = ((System.Drawing.Image)(resources.GetObject("solventLabel2.Image")));
            resources.ApplyResources(this.solventLabel2, "solventLabel2");
            this.solventLabel2.MaximumSize = new System.Drawing.Size(24, 15);
            this.solventLabel2.MinimumSize = new System.Drawing.Size(24, 15);
            this.solventLabel2.Name = "solventLabel2";
            this.solventLabel2.NumericFormat = Talrelor.ACQUITY.ConsoleLabel.NumericFormatEnum.Free;
            this.solventLabel2.Offline = false;
            this.solventLabel2.TabIndex = 1;
            this.solventLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.solventLabel2.Visible = false;
            this.solventLabel2.WordWrap = false;
            // 
            // BottleInstrumentImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.solventLabel2);
            this.Controls.Add(this.solventLabel1);
            this.Controls.Add(this.bottlePictureBox);
            this.Name = "BottleInstrumentImage";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.bottlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventLabel2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
