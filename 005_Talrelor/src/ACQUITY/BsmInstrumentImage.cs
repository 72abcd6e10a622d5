/*
 * Builds the picture of the controller/BSM module for the instrument graphic, with two LED picture
 * boxes. The parameterless constructor only lays out the designer controls and logs and swallows
 * any failure. The named constructor also places the module on the right-hand stack, sets the
 * tooltip, loads the normal and highlighted bitmaps, and hands the LEDs and their positions to
 * InitializeBase.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Represents a Controller/BSM drawing in the graphical representation of Talrelor.ACQUITY
    /// </summary>
    public class BsmInstrumentImage : InstrumentImage
    {
        /// <summary>
        /// This field is static, so every instance built with a module name gets the same stack
        /// position.
        /// </summary>
        private static int defaultStackPosition = 0;

        private System.Windows.Forms.PictureBox bsmPictureBox;
        private System.Windows.Forms.PictureBox ledPictureBox1;
        private System.Windows.Forms.PictureBox ledPictureBox2;
        private System.ComponentModel.IContainer components = null;

        public BsmInstrumentImage()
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
        /// Creates the graphical representation of the Controller/BSM
        /// </summary>
        public BsmInstrumentImage(string moduleName)
            : base(moduleName, StackLocation.Right, defaultStackPosition)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            pictureBox = bsmPictureBox;
            ToolTipText = Resources.GetString("BSMName");

            // Load bitmaps
            string bitmapFile = "Talrelor.ACQUITY.Images.BSM.gif";
            string highLightedBitmapFile = "Talrelor.ACQUITY.Images.BSMglow.gif";
            // When LoadImagesFromUIAssy returns false, the embedded resources of this assembly are
            // used instead. A name that matches no resource gives a null stream, and the Bitmap
            // constructor then throws.
            if (!LoadImagesFromUIAssy(bitmapFile, highLightedBitmapFile))
            {
                Assembly assembly = this.GetType().Assembly;
                Stream stream;

                stream = assembly.GetManifestResourceStream(bitmapFile);
                bitmap = new Bitmap(stream);
                stream = assembly.GetManifestResourceStream(highLightedBitmapFile);
                bitmapHighLighted = new Bitmap(stream);
            }

            // Both arrays list the two LEDs in the same order. The locations are read after
            // InitializeComponent has applied the resource layout, and InitializeBase is then
            // passed 2.
            leds = new System.Windows.Forms.PictureBox[] { ledPictureBox1, ledPictureBox2 };
            ledLocations = new Point[] { ledPictureBox1.Location, ledPictureBox2.Location };

            // Perform initialization
            InitializeBase(2);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Any exception raised while disposing is swallowed, including one from the base
            // class.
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

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BsmInstrumentImage));
            this.bsmPictureBox = new System.Windows.Forms.PictureBox();
            this.ledPictureBox1 = new System.Windows.Forms.PictureBox();
            this.ledPictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.bsmPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // bsmPictureBox
            // 
            resources.ApplyResources(this.bsmPictureBox, "bsmPictureBox");
            this.bsmPictureBox.Name = "bsmPictureBox";
            this.bsmPictureBox.TabStop = false;
            // 
            // ledPictureBox1
            // 
            resources.ApplyResources(this.ledPictureBox1, "ledPictureBox1");
            this.ledPictureBox1.Name = "ledPictureBox1";
            this.ledPictureBox1.TabStop = false;
            // 
            // ledPictureBox2
            // 
            resources.ApplyResources(this.ledPictureBox2, "ledPictureBox2");
            this.ledPictureBox2.Name = "ledPictureBox2";
            this.ledPictureBox2.TabStop = false;
            // 
            // BsmInstrumentImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ledPictureBox2);
            this.Controls.Add(this.ledPictureBox1);
            this.Controls.Add(this.bsmPictureBox);
            this.Name = "BsmInstrumentImage";
            ((System.ComponentModel.ISupportInitialize)(this.bsmPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
