// Stand-in for the maker's console framework (status and maintenance counter controls, leak
// detector and solvent tracking controls, the log and the maintenance dialogs), which is not here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    public interface IStatusControl
    {
        void UpdateControl();
        string MaintenanceThresholdExceededText { get; }
        int SystemRank { get; }
    }

    public interface ICounterControl
    {
        void UpdateControl();
    }

    // An instrument's control: greyed and inactive while the instrument is offline, framed while
    // a client holds it exclusively.
    public class StatusControl : UserControl, ISupportInitialize
    {
        bool exclusive;

        public StatusControl()
        {
            Padding = new Padding(2);
        }

        public bool Offline
        {
            get { return !Enabled; }
            set { Enabled = !value; ConsoleForm.SetControlState(this, value, exclusive); }
        }

        public bool Exclusive
        {
            get { return exclusive; }
            set { exclusive = value; ConsoleForm.SetControlState(this, Offline, value); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (exclusive)
                using (Pen pen = new Pen(SystemColors.Highlight, 2))
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }
    }

    // A caption over a maintenance counter; the derived control reads the instrument in
    // UpdateControl.
    public abstract class PMIUserControl : StatusControl, ICounterControl
    {
        protected Label caption = new Label();
        protected MaintenanceCounterControl counter = new MaintenanceCounterControl();
        BackgroundStyleType backStyle;
        FontStyleType fontStyle;

        protected PMIUserControl()
        {
            caption.Dock = DockStyle.Top;
            caption.Height = Font.Height + 4;
            counter.Dock = DockStyle.Fill;
            Controls.Add(counter);
            Controls.Add(caption);
        }

        public abstract void UpdateControl();

        public double CounterValue
        {
            get { return counter.Value; }
            set { counter.Value = value; }
        }

        public double Threshold
        {
            get { return counter.Threshold; }
            set { counter.Threshold = value; }
        }

        public BackgroundStyleType ConsoleBackStyle
        {
            get { return backStyle; }
            set { backStyle = value; ConsoleStyles.ChangeBackground(this, value); }
        }

        public FontStyleType ConsoleFontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; ConsoleStyles.ChangeFont(caption, value); ConsoleStyles.ChangeFont(counter, value); }
        }
    }

    // Shows a counted value in its units against a threshold; past a positive threshold the
    // counter turns yellow. A bar shows how much of the threshold is used.
    public class MaintenanceCounterControl : Control
    {
        double value, threshold;
        int decimalPlaces;
        string units;

        public MaintenanceCounterControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            Cursor = Cursors.Hand;
        }

        public double Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        public double Threshold
        {
            get { return threshold; }
            set { threshold = value; Invalidate(); }
        }

        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            set { decimalPlaces = value; Invalidate(); }
        }

        public string Units
        {
            get { return units; }
            set { units = value; Invalidate(); }
        }

        internal string Format(double amount)
        {
            return amount.ToString("F" + decimalPlaces) + " " + units;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (threshold > 0)
            {
                if (value > threshold)
                    e.Graphics.FillRectangle(Brushes.Yellow, r);
                e.Graphics.FillRectangle(SystemBrushes.Highlight, r.Left, r.Bottom - 4, (int)(r.Width * Math.Min(1, value / threshold)), 4);
            }
            string text = Format(value) + (threshold > 0 ? " / " + Format(threshold) : "");
            TextRenderer.DrawText(e.Graphics, text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    // The state of one leak detector of an instrument, read every second, and a check box that
    // enables it.
    public class LeakDetectorUserControl : UserControl
    {
        readonly Label title = new Label { Dock = DockStyle.Top };
        readonly Label state = new Label { Dock = DockStyle.Top };
        readonly CheckBox enabled = new CheckBox { Dock = DockStyle.Top, Text = "Enabled" };
        readonly Timer timer = new Timer { Interval = 1000, Enabled = true };
        bool reading;

        public LeakDetectorUserControl()
        {
            Controls.AddRange(new Control[] { enabled, state, title });
            Height = 3 * (Font.Height + 8);
            enabled.CheckedChanged += delegate
            {
                if (!reading && LeakDetector != null)
                    LeakDetector.EnableConfig(enabled.Checked, Index);
            };
            timer.Tick += delegate { ReadState(); };
        }

        public int Index { get; set; }
        public string InstrumentId { get; set; }
        public ILeakDetector LeakDetector { get; set; }

        void ReadState()
        {
            if (LeakDetector == null || !Visible)
                return;
            reading = true;
            try
            {
                title.Text = string.Format("{0} ({1})", Name, InstrumentId);
                LeakDetectorState current = LeakDetector.State(Index);
                state.Text = "State: " + current;
                state.ForeColor = current == LeakDetectorState.Leak ? Color.Red : ForeColor;
                enabled.Checked = LeakDetector.Config(Index) == LeakDetectorConfig.Enabled;
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "LeakDetectorUserControl");
            }
            reading = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }

    // One solvent bottle or the waste container: its volume, capacity and threshold as the
    // instrument's status reports them (elements named by the Tracker properties), read every
    // second. A bottle warns at or below its threshold, the waste at or above it.
    public class SolventTrackingUserControl : UserControl
    {
        readonly IInstrumentBase instrument;
        readonly bool isWaste;
        readonly Label title = new Label { Dock = DockStyle.Top };
        readonly Label volume = new Label { Dock = DockStyle.Top };
        readonly ProgressBar level = new ProgressBar { Dock = DockStyle.Top, Maximum = 1000, Height = 12 };
        readonly Button change = new Button { Dock = DockStyle.Top, Text = "Set..." };
        readonly Timer timer = new Timer { Interval = 1000, Enabled = true };
        float current, capacity, threshold;

        public SolventTrackingUserControl(IInstrumentBase instrument, bool isWaste)
        {
            this.instrument = instrument;
            this.isWaste = isWaste;
            Controls.AddRange(new Control[] { change, level, volume, title });
            volume.Height = 2 * Font.Height + 4;
            Height = 4 * (Font.Height + 8) + level.Height + 8;
            change.Click += delegate { ChangeVolumes(); };
            timer.Tick += delegate { ReadState(); };
        }

        public int Index { get; set; }
        public string TrackerVolume { get; set; }
        public string TrackerThreshold { get; set; }
        public string TrackerVolumeCapacity { get; set; }
        public IRemoteSolventTracking RemoteSolventTracking { get; set; }

        void ReadState()
        {
            if (!Visible)
                return;
            title.Text = Name;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(instrument.StatusXml);
                XmlElement root = doc.DocumentElement;
                if (root[TrackerVolume] == null)
                {
                    volume.Text = "Not tracked";
                    return;
                }
                current = float.Parse(root[TrackerVolume].InnerText, CultureInfo.InvariantCulture);
                capacity = float.Parse(root[TrackerVolumeCapacity].InnerText, CultureInfo.InvariantCulture);
                threshold = float.Parse(root[TrackerThreshold].InnerText, CultureInfo.InvariantCulture);
                volume.Text = string.Format("{0:F2} of {1:F2} L\nthreshold {2:F2} L", current, capacity, threshold);
                level.Value = capacity > 0 ? (int)(1000 * Math.Max(0, Math.Min(1, current / capacity))) : 0;
                bool warn = threshold > 0 && (isWaste ? current >= threshold : current <= threshold);
                volume.ForeColor = warn ? Color.Red : ForeColor;
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "SolventTrackingUserControl");
            }
        }

        void ChangeVolumes()
        {
            if (RemoteSolventTracking == null)
                return;
            using (Form dialog = new Form())
            {
                TableLayoutPanel table = DialogLayout.Table();
                NumericUpDown[] inputs = new NumericUpDown[3];
                float[] values = { current, capacity, threshold };
                string[] labels = { "Volume (L)", "Capacity (L)", "Threshold (L)" };
                for (int i = 0; i < 3; i++)
                {
                    inputs[i] = new NumericUpDown { DecimalPlaces = 2, Maximum = 100000, Value = (decimal)Math.Max(0, values[i]) };
                    DialogLayout.Row(table, labels[i], inputs[i]);
                }
                DialogLayout.Build(dialog, Name, table, true);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                RemoteSolventTracking.SetSolventTrackingVolumeCapacity(Index, (float)inputs[1].Value);
                RemoteSolventTracking.SetSolventTrackingThreshold(Index, (float)inputs[2].Value);
                RemoteSolventTracking.SetSolventTrackingVolume(Index, (float)inputs[0].Value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }

    // Asks for a new threshold of a maintenance counter, showing its current value.
    public class SetMaintenanceLevelForm : Form
    {
        readonly NumericUpDown setting = new NumericUpDown();
        readonly double threshold;

        public SetMaintenanceLevelForm(string name, MaintenanceCounterControl counter, string helpFile, string helpTopic)
        {
            threshold = counter.Threshold;
            setting.DecimalPlaces = counter.DecimalPlaces;
            TableLayoutPanel table = DialogLayout.Table();
            DialogLayout.Row(table, name, new Label { Text = counter.Format(counter.Value), AutoSize = true });
            DialogLayout.Row(table, "Threshold (" + counter.Units + ")", setting);
            DialogLayout.Build(this, name, table, true);
            HelpButton = true;
            HelpRequested += delegate(object sender, HelpEventArgs e)
            {
                Help.ShowHelp(this, helpFile, HelpNavigator.Topic, helpTopic);
                e.Handled = true;
            };
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public float Minimum
        {
            get { return (float)setting.Minimum; }
            set { setting.Minimum = (decimal)value; }
        }

        public float Maximum
        {
            get { return (float)setting.Maximum; }
            set { setting.Maximum = (decimal)value; }
        }

        public double Setting
        {
            get { return (double)setting.Value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            setting.Value = Math.Max(setting.Minimum, Math.Min(setting.Maximum, (decimal)threshold));
            base.OnLoad(e);
        }
    }

    // Shows an instrument's maintenance summary XML as a tree.
    public class SummaryForm : Form
    {
        readonly TreeView tree = new TreeView();

        public SummaryForm()
        {
            DialogLayout.Build(this, "Maintenance Summary", tree, false);
            FormBorderStyle = FormBorderStyle.Sizable;
            ClientSize = new Size(420, 400);
        }

        public void SetInstrumentCaption(string name)
        {
            Text = "Maintenance Summary - " + name;
        }

        public void SetData(string xml)
        {
            tree.Nodes.Clear();
            if (string.IsNullOrEmpty(xml))
            {
                tree.Nodes.Add("No maintenance data");
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            AddNode(tree.Nodes, doc.DocumentElement);
            tree.ExpandAll();
        }

        // An element holding only text shows as "name: text"; its attributes follow its name.
        static void AddNode(TreeNodeCollection nodes, XmlElement element)
        {
            string text = element.Name;
            foreach (XmlAttribute a in element.Attributes)
                text += string.Format(" {0}={1}", a.Name, a.Value);
            bool leaf = !(element.FirstChild is XmlElement);
            TreeNode node = nodes.Add(leaf && element.InnerText.Length > 0 ? text + ": " + element.InnerText : text);
            if (!leaf)
                foreach (XmlNode child in element.ChildNodes)
                    if (child is XmlElement)
                        AddNode(node.Nodes, (XmlElement)child);
        }
    }

    // Takes a line of text from the user and writes it to the console's log under the instrument.
    public class AddLogEntry : Form
    {
        readonly Label instrument = new Label { Dock = DockStyle.Top };
        readonly TextBox entry = new TextBox { Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };

        public AddLogEntry()
        {
            Panel panel = new Panel { Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { entry, instrument });
            DialogLayout.Build(this, "Add Log Entry", panel, true);
            ClientSize = new Size(400, 220);
        }

        public string SelectedInstrument
        {
            get { return instrument.Text; }
            set { instrument.Text = value; }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK && entry.Text.Trim().Length > 0)
                MessageLog.ConsoleLog.Post(SelectedInstrument, entry.Text);
            base.OnFormClosed(e);
        }
    }

    // The console's message log: dated lines of source and text, appended to one file.
    public class MessageLog
    {
        public static readonly MessageLog ConsoleLog = new MessageLog();
        public static string FileName = Path.Combine(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Talrelor"), "MessageLog.txt");

        // The source is the sender's name when it is a string, else its type name.
        public void Post(object sender, string message)
        {
            string source = sender as string ?? (sender == null ? "" : sender.GetType().Name);
            try
            {
                lock (typeof(MessageLog))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                    File.AppendAllText(FileName, string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}{3}", DateTime.Now, source, message, Environment.NewLine));
                }
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "MessageLog");
            }
        }
    }

    // Lays the framework's small dialogs out: a body above a row of OK and Cancel buttons.
    internal static class DialogLayout
    {
        internal static TableLayoutPanel Table()
        {
            return new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
        }

        internal static void Row(TableLayoutPanel table, string label, Control input)
        {
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(input);
        }

        // A body that sizes itself sets the dialog's size; other bodies take the size the caller
        // gives the dialog.
        internal static void Build(Form form, string title, Control body, bool cancel)
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(ok);
            form.AcceptButton = ok;
            form.CancelButton = ok;
            if (cancel)
            {
                Button no = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                buttons.Controls.Add(no);
                form.CancelButton = no;
            }
            body.Dock = DockStyle.Fill;
            form.Controls.Add(body);
            form.Controls.Add(buttons);
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            if (body.AutoSize)
            {
                Size size = body.PreferredSize, row = buttons.PreferredSize;
                form.ClientSize = new Size(Math.Max(size.Width, row.Width), size.Height + row.Height);
            }
        }
    }
}

namespace Talrelor.ACQUITY.LogWriter
{
    // Writes an instrument function's results to the console's message log, as the text that the
    // instrument's form manager makes of them (as XML when it makes none).
    public class LogWriter
    {
        readonly object context;

        public LogWriter(object context)
        {
            this.context = context;
        }

        public void Diagnostic(string function, string instrument, string resultsXml)
        {
            string text;
            IFormManager manager = Globals.GetFormManager(instrument) as IFormManager;
            if (manager == null || !manager.XmlToText(resultsXml, out text))
                text = resultsXml;
            MessageLog.ConsoleLog.Post(instrument, string.Format("{0} ({1}):{2}{3}", function, context, Environment.NewLine, text));
        }
    }
}
