using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The prime page of the system startup utility: which solvent lines to prime, for how long,
    /// and whether to prime the seal wash. Apply shows stored startup parameters and Retrieve
    /// writes the page back into them. ColorCode holds the colour of each line, in the order A1,
    /// A2, B1, B2, the colours of the bottles in the automated system's flow diagram.
    /// </summary>
    [ComVisible(false)]
    public class BSMPrimeControl : UserControl
    {
        private static readonly string[] lineKeys = { "BSMWetPrimeForm_A1", "BSMWetPrimeForm_A2", "BSMWetPrimeForm_B1", "BSMWetPrimeForm_B2" };
        private static readonly Color[] lineColors = { Color.Gold, Color.RoyalBlue, Color.Red, Color.Green };

        private readonly ConsoleCheckBox[] lines = new ConsoleCheckBox[4];
        private ConsoleLabel linesLabel;
        private ConsoleLabel timeLabel;
        private ConsoleTextBox timeBox;
        private ConsoleLabel timeUnits;
        private ConsoleCheckBox sealWash;
        private ImageList colorCode;

        public BSMPrimeControl()
        {
            try
            {
                InitializeComponent();
                // The page starts at the default startup parameters until Apply is called.
                Apply(new BSMStartupParameters());
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            colorCode = new ImageList();
            colorCode.ImageSize = new Size(12, 12);
            colorCode.ColorDepth = ColorDepth.Depth24Bit;
            foreach (Color color in lineColors)
            {
                Bitmap swatch = new Bitmap(12, 12);
                using (Graphics g = Graphics.FromImage(swatch))
                {
                    g.Clear(color);
                    g.DrawRectangle(Pens.Black, 0, 0, 11, 11);
                }
                colorCode.Images.Add(swatch);
            }

            linesLabel = new ConsoleLabel();
            linesLabel.Text = Resources.GetString("BSMPrimeControl_PrimeLines");
            linesLabel.SetBounds(8, 8, 260, 22);
            Controls.Add(linesLabel);

            for (int i = 0; i < lines.Length; i++)
            {
                ConsoleCheckBox line = new ConsoleCheckBox();
                line.Text = Resources.GetString(lineKeys[i]);
                line.ImageList = colorCode;
                line.ImageIndex = i;
                line.ImageAlign = ContentAlignment.MiddleLeft;
                line.TextImageRelation = TextImageRelation.ImageBeforeText;
                // Two columns, pump A on the left and pump B on the right.
                line.SetBounds(24 + (i / 2) * 120, 34 + (i % 2) * 26, 110, 24);
                lines[i] = line;
                Controls.Add(line);
            }

            timeLabel = new ConsoleLabel();
            timeLabel.Text = Resources.GetString("BSMPrimeControl_PrimeTime");
            timeLabel.SetBounds(8, 96, 130, 22);
            timeLabel.TextAlign = ContentAlignment.MiddleLeft;
            timeBox = new ConsoleTextBox();
            timeBox.SetBounds(144, 96, 70, 22);
            timeBox.Minimum = BSMWetPrimeForm.MinimumMinutes;
            timeBox.Maximum = BSMWetPrimeForm.MaximumMinutes;
            timeBox.DecimalPlaces = BSMStartupParameters.timePrecision;
            timeUnits = new ConsoleLabel();
            timeUnits.Text = Resources.GetString("Units_Minutes");
            timeUnits.SetBounds(220, 96, 60, 22);
            timeUnits.TextAlign = ContentAlignment.MiddleLeft;

            sealWash = new ConsoleCheckBox();
            sealWash.Text = Resources.GetString("BSMPrimeControl_PrimeSealWash");
            sealWash.SetBounds(8, 128, 260, 24);

            Controls.AddRange(new Control[] { timeLabel, timeBox, timeUnits, sealWash });
            Name = "BSMPrimeControl";
            Size = new Size(290, 160);

            ResumeLayout(false);
        }

        /// <summary>
        /// One colour swatch per solvent line, A1, A2, B1, B2.
        /// </summary>
        public ImageList ColorCode
        {
            get { return colorCode; }
        }

        public void Apply(BSMStartupParameters settings)
        {
            Display(settings.primeA1, settings.primeA2, settings.primeB1, settings.primeB2, settings.primeTime, settings.primeSealWash);
        }

        public void Apply(CompatBSMStartupParameters settings)
        {
            Display(settings.primeA1, settings.primeA2, settings.primeB1, settings.primeB2, settings.primeTime, settings.primeSealWash);
        }

        public void Retrieve(BSMStartupParameters settings)
        {
            Collect(ref settings.primeA1, ref settings.primeA2, ref settings.primeB1, ref settings.primeB2, ref settings.primeTime, ref settings.primeSealWash);
        }

        public void Retrieve(CompatBSMStartupParameters settings)
        {
            Collect(ref settings.primeA1, ref settings.primeA2, ref settings.primeB1, ref settings.primeB2, ref settings.primeTime, ref settings.primeSealWash);
        }

        private void Display(bool a1, bool a2, bool b1, bool b2, float minutes, bool primeSealWash)
        {
            lines[0].Checked = a1;
            lines[1].Checked = a2;
            lines[2].Checked = b1;
            lines[3].Checked = b2;
            timeBox.InvariantText = minutes.ToString("F" + BSMStartupParameters.timePrecision, NumberFormatInfo.InvariantInfo);
            sealWash.Checked = primeSealWash;
        }

        /// <summary>
        /// A prime time that is blank, not a number or out of range leaves the stored time as it
        /// was; the line and seal wash choices are always taken.
        /// </summary>
        private void Collect(ref bool a1, ref bool a2, ref bool b1, ref bool b2, ref float minutes, ref bool primeSealWash)
        {
            a1 = lines[0].Checked;
            a2 = lines[1].Checked;
            b1 = lines[2].Checked;
            b2 = lines[3].Checked;
            float value;
            if (float.TryParse(timeBox.InvariantText, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out value)
                && value >= BSMWetPrimeForm.MinimumMinutes && value <= BSMWetPrimeForm.MaximumMinutes)
                minutes = value;
            primeSealWash = sealWash.Checked;
        }
    }
}
