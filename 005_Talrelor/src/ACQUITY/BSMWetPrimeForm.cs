using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The wet prime dialog: which solvent line of each pump to prime, and for how long. The
    /// caller sends the prime (IRemoteBSM.PrimePump) with TimeMinutes, SolventA and SolventB when
    /// ShowDialog returns OK. OK is refused while neither pump has a line chosen, or while the
    /// time is blank or outside MinimumMinutes to MaximumMinutes.
    /// </summary>
    [ComVisible(false)]
    public class BSMWetPrimeForm : Form
    {
        /// <summary>
        /// The limits of a prime time in minutes; the startup prime page uses the same ones.
        /// </summary>
        public const float MinimumMinutes = 0.1f;
        public const float MaximumMinutes = 60.0f;
        public const float DefaultMinutes = 1.0f;

        private ConsoleCheckBox primeA;
        private ConsoleCheckBox primeB;
        private ConsoleDropdown lineA;
        private ConsoleDropdown lineB;
        private ConsoleLabel timeLabel;
        private ConsoleTextBox timeBox;
        private ConsoleLabel timeUnits;
        private ConsoleButton okButton;
        private ConsoleButton cancelButton;

        private float timeMinutes = DefaultMinutes;

        public BSMWetPrimeForm()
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
        /// Laid out in code: one row a pump (check box and line), the time row, then OK and
        /// Cancel. Both pumps start checked on their first line, as the startup prime does.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            primeA = new ConsoleCheckBox();
            primeB = new ConsoleCheckBox();
            lineA = new ConsoleDropdown();
            lineB = new ConsoleDropdown();
            timeLabel = new ConsoleLabel();
            timeBox = new ConsoleTextBox();
            timeUnits = new ConsoleLabel();
            okButton = new ConsoleButton();
            cancelButton = new ConsoleButton();

            PumpRow(primeA, lineA, "BSMWetPrimeForm_PrimeA", "BSMWetPrimeForm_A1", "BSMWetPrimeForm_A2", 12);
            PumpRow(primeB, lineB, "BSMWetPrimeForm_PrimeB", "BSMWetPrimeForm_B1", "BSMWetPrimeForm_B2", 44);

            timeLabel.Text = Resources.GetString("BSMWetPrimeForm_Time");
            timeLabel.SetBounds(12, 80, 130, 22);
            timeLabel.TextAlign = ContentAlignment.MiddleLeft;
            timeBox.SetBounds(150, 80, 70, 22);
            timeBox.Minimum = MinimumMinutes;
            timeBox.Maximum = MaximumMinutes;
            timeBox.DecimalPlaces = 1;
            timeBox.InvariantText = DefaultMinutes.ToString("F1", NumberFormatInfo.InvariantInfo);
            timeUnits.Text = Resources.GetString("Units_Minutes");
            timeUnits.SetBounds(226, 80, 60, 22);
            timeUnits.TextAlign = ContentAlignment.MiddleLeft;

            okButton.Text = Resources.GetString("Button_OK");
            okButton.SetBounds(110, 120, 80, 26);
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Text = Resources.GetString("Button_Cancel");
            cancelButton.SetBounds(200, 120, 80, 26);
            cancelButton.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { primeA, lineA, primeB, lineB, timeLabel, timeBox, timeUnits, okButton, cancelButton });
            Text = Resources.GetString("BSMWetPrimeForm_Caption");
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(292, 158);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "BSMWetPrimeForm";

            ResumeLayout(false);
        }

        private void PumpRow(ConsoleCheckBox prime, ConsoleDropdown line, string primeKey, string line1Key, string line2Key, int y)
        {
            prime.Text = Resources.GetString(primeKey);
            prime.SetBounds(12, y, 130, 24);
            prime.Checked = true;
            // A pump left unchecked is not primed, so its line choice is not offered.
            prime.CheckedChanged += delegate { line.Enabled = prime.Checked; };
            line.DropDownStyle = ComboBoxStyle.DropDownList;
            line.Items.Add(Resources.GetString(line1Key));
            line.Items.Add(Resources.GetString(line2Key));
            line.SelectedIndex = 0;
            line.SetBounds(150, y, 70, 24);
        }

        /// <summary>
        /// The checks run here so that a refused entry keeps the dialog open with the reason
        /// shown.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            float minutes;
            string error = null;
            if (SolventA == Solvents.NoPrime && SolventB == Solvents.NoPrime)
                error = Resources.GetString("BSMWetPrimeForm_SolventSelectionError");
            else if (!float.TryParse(timeBox.InvariantText, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out minutes)
                || minutes < MinimumMinutes || minutes > MaximumMinutes)
                error = string.Format(Resources.GetString("BSMWetPrimeForm_TimeRangeError") ?? "{0} - {1}",
                    MinimumMinutes.ToString("F1"), MaximumMinutes.ToString("F1"));
            else
                timeMinutes = minutes;

            if (error != null)
            {
                AcquityMessageBox.Show(error, Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
                DialogResult = DialogResult.None;
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The pump-A line to prime: Solvent1 or Solvent2, or NoPrime when pump A is unchecked.
        /// </summary>
        public Solvents SolventA
        {
            get { return Selected(primeA, lineA); }
        }

        public Solvents SolventB
        {
            get { return Selected(primeB, lineB); }
        }

        /// <summary>
        /// The prime time accepted by OK, in minutes.
        /// </summary>
        public float TimeMinutes
        {
            get { return timeMinutes; }
        }

        private static Solvents Selected(CheckBox prime, ComboBox line)
        {
            // List index 0 is line 1; no selection counts as no prime.
            if (!prime.Checked || line.SelectedIndex < 0)
                return Solvents.NoPrime;
            return (Solvents)(line.SelectedIndex + 1);
        }
    }
}
