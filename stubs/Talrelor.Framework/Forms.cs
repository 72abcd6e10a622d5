// Stand-in for the maker's console framework, which is not here: the base of the console pages,
// the pieces of the parameter dialogs (toolbar, flow control contracts) and the base of the
// diagnostic test dialogs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    // A page of the console. Its Offline and Exclusive states are handed to every console control
    // on it; a page is offline (or exclusive) while any of its components is.
    public class ConsoleForm : Form, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        readonly Dictionary<string, bool> offline = new Dictionary<string, bool>();
        readonly Dictionary<string, bool> exclusive = new Dictionary<string, bool>();
        bool isOffline, isExclusive;

        public virtual ConsoleToolBar ToolBar
        {
            get { return null; }
        }

        public bool Offline
        {
            get { return isOffline; }
            set
            {
                isOffline = value;
                SetControlState(this, isOffline, isExclusive);
            }
        }

        public bool Exclusive
        {
            get { return isExclusive; }
            set
            {
                isExclusive = value;
                SetControlState(this, isOffline, isExclusive);
            }
        }

        public void SetOffline(string component, bool value)
        {
            offline[component] = value;
            Offline = offline.ContainsValue(true);
        }

        public void SetExclusive(string component, bool value)
        {
            exclusive[component] = value;
            Exclusive = exclusive.ContainsValue(true);
        }

        // Hands the states to every console control under parent (each set, so that controls
        // whose designed state differs follow too).
        internal static void SetControlState(Control parent, bool offline, bool exclusive)
        {
            foreach (Control c in parent.Controls)
            {
                IConsoleControl ic = c as IConsoleControl;
                if (ic != null)
                {
                    ic.Offline = offline;
                    ic.Exclusive = exclusive;
                }
                SetControlState(c, offline, exclusive);
            }
        }
    }

    public class MultiPanelForm : Form
    {
    }

    // The OK, Cancel and Help buttons of a parameter dialog: a click puts "ok", "cancel" or "help"
    // in Tag and raises Click.
    public class ParameterToolbar : UserControl, ISupportInitialize
    {
        public ParameterToolbar()
        {
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.Dock = DockStyle.Fill;
            // A click on the tool bar validates none of the form's boxes.
            row.CausesValidation = false;
            foreach (string name in new string[] { "ok", "cancel", "help" })
            {
                Button button = new Button();
                button.Text = name == "ok" ? "OK" : name == "cancel" ? "Cancel" : "Help";
                button.ForeColor = SystemColors.ControlText;
                button.Tag = name;
                button.CausesValidation = false;
                button.TabStop = false;
                button.Click += delegate { Tag = button.Tag; OnClick(EventArgs.Empty); };
                row.Controls.Add(button);
            }
            Controls.Add(row);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public interface IParameterControl
    {
        void Establish();
        bool OnOk();
    }

    public interface IParameterMultiForm
    {
    }

    public interface IParameterMultiForm2
    {
    }

    public interface IFlowControlAMT
    {
        float FlowRamp { get; set; }
        float MaxPressure { get; set; }
    }

    public class FlowParameters
    {
        // How a flow step is bounded: by time, by volume or by column volumes.
        public enum VolumeMode { Duration, Volume, ColumnVolumes }
    }

    public delegate void FlowModifiedEventHandler(object sender, EventArgs e);

    // Base of the diagnostic test dialogs. While shown it polls the instrument's status through a
    // RealtimeThread. A test counts as running while the status's Function is FunctionName, or,
    // once Start has succeeded, while the instrument reports itself running. When a run ends by
    // itself its results are fetched, shown and written to the log; a run stopped with the
    // Start/Stop button is aborted and gives no results.
    public class DiagDialogBaseClass : ConsoleForm
    {
        static readonly TimeSpan startGrace = TimeSpan.FromSeconds(15);

        protected string FunctionName, FunctionNameToLog, InstrIdentifier;
        protected string StopText = "Stop";
        protected bool bShowResults;
        protected bool shouldShowErrorOnStartCommandIfStatusIsNotIdle = true;
        protected bool shouldShowErrorOnInitializationAndAttemptInstrumentResetIfStatusIsError = true;
        protected bool shouldUseStartStopButtonEnableTimer = true;

        Button startStopButton;
        Control bottomControl;
        int expandedHeight, collapsedHeight;
        string startText;
        RealtimeThread realtimeThread;
        bool running, seen, aborted, firstStatus = true;
        DateTime startTime;
        string lastState, idleState, runningState, errorState;

        public DiagDialogBaseClass()
        {
            try
            {
                // The state texts are those of the instrument whose plug-in holds the dialog.
                string root = new IdentityInfo(GetType().Assembly).FilenameRoot;
                idleState = AcquityResources.GetICSEnumeration(root, "tSystemState", "SystemStateIdle_1");
                runningState = AcquityResources.GetICSEnumeration(root, "tSystemState", "SystemStateRunning_4");
                errorState = AcquityResources.GetICSEnumeration(root, "tSystemState", "SystemStateError_5");
            }
            catch (Exception)
            {
                // Without an identity only the Function is compared.
            }
        }

        protected Button StartStopButton
        {
            set
            {
                startStopButton = value;
                startText = value.Text;
                value.Click += startStopButton_Click;
            }
        }

        protected Button CloseButton
        {
            set { value.Click += delegate { Close(); }; }
        }

        protected Button ResultsButton
        {
            set { value.Click += resultsButton_Click; }
        }

        // The results panel at the bottom of the dialog; it stays folded away until shown.
        protected Control BottomControl
        {
            set
            {
                bottomControl = value;
                expandedHeight = ClientSize.Height;
                collapsedHeight = value.Top;
                ShowResults(false);
            }
        }

        protected Label FunctionStateLabel { get; set; }

        protected Talrelor.Controls.CounterControl RuntimeCounter { get; set; }

        protected virtual bool Start() { return false; }
        protected virtual void OnDiagStarted() { }
        protected virtual void OnDiagStopped() { }
        protected virtual void OnDiagResultsAvailable() { }
        protected virtual void InstrumentAbort() { }
        protected virtual Queue GetStatusAndData() { return null; }
        protected virtual void DisplayResults(XmlNode resultsRoot) { }
        protected virtual void ClearResults() { }
        protected virtual void AdditionalStatusUpdateRunningOrNot(XmlNode asRoot) { }

        protected virtual void GetResults(out string resultsXml, out bool xmlResults)
        {
            resultsXml = null;
            xmlResults = false;
        }

        // A test left running when the dialog closes is aborted.
        protected virtual void OnCloseClicked()
        {
            if (running)
                InstrumentAbort();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
                return;
            realtimeThread = new RealtimeThread(this);
            realtimeThread.PollingIntervalMs = 1000;
            realtimeThread.RealTimeThreadEvent += realtimeThread_RealTimeThreadEvent;
            realtimeThread.DisplayStatusDataEvent += realtimeThread_DisplayStatusDataEvent;
            realtimeThread.EnableUpdates = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || realtimeThread == null)
                return;
            realtimeThread.EnableUpdates = false;
            realtimeThread.RealTimeThreadEvent -= realtimeThread_RealTimeThreadEvent;
            realtimeThread.DisplayStatusDataEvent -= realtimeThread_DisplayStatusDataEvent;
            realtimeThread = null;
            OnCloseClicked();
        }

        // Runs on the polling thread.
        protected virtual void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            statusObject = GetStatusAndData();
        }

        // Runs on the dialog's thread with a queue of status XML strings, or one string.
        protected virtual void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
        {
            if (realtimeThread == null)
                return;
            IEnumerable statuses = (IEnumerable)(oStatusXml as Queue) ?? new object[] { oStatusXml as string };
            foreach (object status in statuses)
            {
                if (status == null)
                    continue;
                try
                {
                    UpdateStatus((string)status);
                }
                catch (Exception ex)
                {
                    TraceLog.WriteException(ex, "DiagDialogBaseClass");
                }
            }
        }

        void UpdateStatus(string statusXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(statusXml);
            XmlElement root = doc.DocumentElement;
            lastState = Field(root, "State");

            if (firstStatus)
            {
                firstStatus = false;
                if (shouldShowErrorOnInitializationAndAttemptInstrumentResetIfStatusIsError && errorState != null && lastState == errorState)
                {
                    AcquityMessageBox.Show("The instrument is in error. It will be reset.", Text,
                        MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
                    InstrumentAbort();
                }
            }

            bool ours = string.Equals(Field(root, "Function"), FunctionName, StringComparison.OrdinalIgnoreCase)
                || (running && runningState != null && lastState == runningState);
            if (ours)
            {
                if (!running)
                {
                    // A run of this function that the dialog did not start, e.g. one still going
                    // when the dialog was opened.
                    startTime = DateTime.Now;
                    aborted = false;
                    SetRunning(true);
                }
                seen = true;
            }
            else if (running && (seen || DateTime.Now - startTime > startGrace))
            {
                EndRun();
            }

            if (running && RuntimeCounter != null)
                RuntimeCounter.Value = (DateTime.Now - startTime).TotalMinutes;
            if (FunctionStateLabel != null)
            {
                string detail = Field(root, "FunctionTextID");
                FunctionStateLabel.Text = running && !string.IsNullOrEmpty(detail) ? detail : lastState;
            }
            if (shouldUseStartStopButtonEnableTimer && startStopButton != null)
                startStopButton.Enabled = running || idleState == null || lastState == idleState;

            AdditionalStatusUpdateRunningOrNot(root);
        }

        static string Field(XmlElement root, string name)
        {
            XmlElement e = root[name];
            return e == null ? null : e.InnerText;
        }

        void startStopButton_Click(object sender, EventArgs e)
        {
            if (running)
            {
                aborted = true;
                InstrumentAbort();
                return;
            }
            if (shouldShowErrorOnStartCommandIfStatusIsNotIdle && idleState != null && lastState != null && lastState != idleState)
            {
                AcquityMessageBox.Show(string.Format("The test cannot start while the instrument is {0}.", lastState), Text,
                    MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
                return;
            }
            // An entry out of its range (its error icon shows why) keeps the test from starting.
            if (HasInputError(this))
                return;
            ClearResults();
            if (Start())
            {
                startTime = DateTime.Now;
                seen = false;
                aborted = false;
                SetRunning(true);
            }
        }

        // Whether an enabled box (one the user can fill) holds an entry out of its range.
        internal static bool HasInputError(Control parent)
        {
            foreach (Control c in parent.Controls)
                if ((c is ConsoleTextBox && c.Enabled && ((ConsoleTextBox)c).HasError) || HasInputError(c))
                    return true;
            return false;
        }

        void SetRunning(bool value)
        {
            running = value;
            if (startStopButton != null)
                startStopButton.Text = value ? StopText : startText;
            // A dialog may hold the button disabled while its test starts; once the run is over
            // another can be started.
            if (!value && startStopButton != null)
                startStopButton.Enabled = true;
            if (value)
                OnDiagStarted();
            else
                OnDiagStopped();
        }

        void EndRun()
        {
            bool finished = seen && !aborted;
            SetRunning(false);
            if (!finished)
                return;

            string resultsXml;
            bool xmlResults;
            GetResults(out resultsXml, out xmlResults);
            if (!xmlResults || string.IsNullOrEmpty(resultsXml))
                return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(resultsXml);
            DisplayResults(doc.DocumentElement);
            OnDiagResultsAvailable();
            new LogWriter.LogWriter(Globals.Remote.RemoteSystem.GetContext()).Diagnostic(FunctionNameToLog, InstrIdentifier, resultsXml);
        }

        protected void resultsButton_Click(object sender, EventArgs e)
        {
            ShowResults(!bShowResults);
        }

        void ShowResults(bool show)
        {
            bShowResults = show;
            if (bottomControl == null)
                return;
            bottomControl.Visible = show;
            ClientSize = new Size(ClientSize.Width, show ? expandedHeight : collapsedHeight);
        }

        // Prints a text report on the printer the user picks, in a fixed-pitch font so that the
        // report's columns line up.
        protected void Print(string text)
        {
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            int next = 0;
            try
            {
                using (Font font = new Font(FontFamily.GenericMonospace, 10))
                using (PrintDocument document = new PrintDocument())
                using (PrintDialog dialog = new PrintDialog())
                {
                    document.DocumentName = Text;
                    document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                    {
                        float y = e.MarginBounds.Top;
                        float height = font.GetHeight(e.Graphics);
                        while (next < lines.Length && y + height <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += height;
                        }
                        e.HasMorePages = next < lines.Length;
                    };
                    dialog.Document = document;
                    dialog.UseEXDialog = true;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        document.Print();
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "DiagDialogBaseClass");
                AcquityMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
            }
        }
    }

    // Shows a diagnostic dialog while the console holds exclusive control of the instrument, so
    // that no other client drives it during the test. When another client holds that control the
    // dialog is not shown.
    public class RequestExWrap
    {
        readonly Form dialog;
        readonly IInstrumentBase instrument;

        public RequestExWrap(Form dialog, IInstrumentBase instrument)
        {
            this.dialog = dialog;
            this.instrument = instrument;
        }

        public void Execute()
        {
            bool wasExclusive = instrument.IsExclusive;
            sbyte granted;
            instrument.RequestExclusive(out granted);
            if (granted == 0)
            {
                AcquityMessageBox.Show("Another client has exclusive control of the instrument.", dialog.Text,
                    MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
                return;
            }
            try
            {
                dialog.ShowDialog();
            }
            finally
            {
                if (!wasExclusive)
                    instrument.ReleaseExclusive();
            }
        }
    }
}
