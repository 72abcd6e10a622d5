using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The leak test of servers after 1.40 (PerformLeakTest / GetLeakTestResults): one pump head
    /// pair is pressurised to a target through the chosen end point, the accumulator first and
    /// then the primary, and each phase reports a VHPNewLeakTestResults code. The base class runs
    /// the test: start and stop, status polling, run time, and fetching the results when the
    /// pump's function ends.
    /// </summary>
    [ComVisible(false)]
    public class CoreBSMLeakTest : DiagDialogBaseClass
    {
        public static string LEAKTEST = Resources.GetString("LeakTest_ReportLeakTest");

        /// <summary>
        /// The wait, in minutes, after the accumulator has risen and before the primary rises,
        /// which lets bubbles clear.
        /// </summary>
        private const float MinimumPrimeMinutes = 0.0f;
        private const float MaximumPrimeMinutes = 10.0f;
        private const float DefaultPrimeMinutes = 1.0f;

        /// <summary>
        /// Codes VHPNewLeakTestResult_Failed_CompressAcc to _Passed_MonitorAcc belong to the
        /// accumulator and _Failed_CompressPri to _Passed_MonitorPri to the primary; the rest
        /// (set-up failures, not run, cancelled) to the test as a whole.
        /// </summary>
        private const int FirstAccumulatorCode = (int)ServerLibEnum.VHPNewLeakTestResults.VHPNewLeakTestResult_Failed_CompressAcc;
        private const int LastAccumulatorCode = (int)ServerLibEnum.VHPNewLeakTestResults.VHPNewLeakTestResult_Passed_MonitorAcc;
        private const int FirstPrimaryCode = (int)ServerLibEnum.VHPNewLeakTestResults.VHPNewLeakTestResult_Failed_CompressPri;
        private const int LastPrimaryCode = (int)ServerLibEnum.VHPNewLeakTestResults.VHPNewLeakTestResult_Passed_MonitorPri;
        private const string ResultPrefix = "VHPNewLeakTestResult_";
        private const string Indent = "        ";

        private IRemoteBSM iRemoteBSM = null;
        private string xmlResult;
        private string filename, keyword;

        private ConsolePanel parmsPanel;
        private ConsoleDropdown pumpInput;
        private ConsoleTextBox pressureInput;
        private ConsoleLabel pressureInputUnits;
        private ConsoleTextBox primeInput;
        private ConsoleDropdown endPointInput;
        private ConsoleLabel functionState;
        private Talrelor.Controls.CounterControl runtimeCounter;
        private ConsoleButton startStopButton;
        private ConsoleButton resultsButton;
        private ConsoleButton closeButton;
        private Panel resultsPanel;
        private TextBox resultsText;
        private ConsoleButton printButton;

        public CoreBSMLeakTest(IRemoteBSM iRemote)
        {
            try
            {
                InitializeComponent();

                iRemoteBSM = iRemote;
                runtimeCounter.Units = Resources.GetString("Units_Minutes");

                // The base class drives the start, stop and results behaviour through these.
                StartStopButton = startStopButton;
                CloseButton = closeButton;
                FunctionStateLabel = functionState;
                RuntimeCounter = runtimeCounter;
                BottomControl = resultsPanel;
                ResultsButton = resultsButton;

                // The identity limits are in base units and the box shows display units.
                float min = Identity.Info().GetCustomFloat("MinPressure");
                float max = Identity.Info().GetCustomFloat("MaxPressure");
                float target = Identity.Info().GetCustomFloat("DefaultPressure");
                pressureInputUnits.Text = Globals.PressureUnits;
                pressureInput.DecimalPlaces = Globals.PressurePrecision;
                pressureInput.Minimum = (float)(min * Globals.PressureConversionFactor);
                pressureInput.Maximum = (float)(max * Globals.PressureConversionFactor);
                pressureInput.Value = (float)(target * Globals.PressureConversionFactor);

                InstrIdentifier = iRemoteBSM.PumpName;
                FunctionNameToLog = LEAKTEST;
                // The pump reports this function text while the test runs.
                FunctionName = Resources.GetICSEnumeration("tFunction", "FunctionLeakTest_1011") ?? LEAKTEST;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        #region Layout
        /// <summary>
        /// Laid out in code: the test parameters, the state and run time, the buttons, and below
        /// them the results panel that the base class shows and hides.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            parmsPanel = new ConsolePanel();
            parmsPanel.SetBounds(8, 8, 368, 130);
            pumpInput = new ConsoleDropdown();
            pumpInput.DropDownStyle = ComboBoxStyle.DropDownList;
            // Index 0 is pump A and index 1 pump B, as in the other head tests.
            pumpInput.Items.AddRange(new object[] { "A", "B" });
            pumpInput.SelectedIndex = 0;
            pressureInput = new ConsoleTextBox();
            pressureInputUnits = new ConsoleLabel();
            primeInput = new ConsoleTextBox();
            primeInput.Minimum = MinimumPrimeMinutes;
            primeInput.Maximum = MaximumPrimeMinutes;
            primeInput.DecimalPlaces = 1;
            primeInput.Value = DefaultPrimeMinutes;
            ConsoleLabel primeUnits = new ConsoleLabel();
            primeUnits.Text = Resources.GetString("Units_Minutes");
            endPointInput = new ConsoleDropdown();
            endPointInput.DropDownStyle = ComboBoxStyle.DropDownList;
            // In VHPNewLeakTestEndPoints order, so the index is the end point.
            endPointInput.Items.AddRange(new object[] {
                Resources.GetString("CoreBSMLeakTest_EndPointVentValve"),
                Resources.GetString("CoreBSMLeakTest_EndPointColumn"),
                Resources.GetString("CoreBSMLeakTest_EndPointColumnThruSmNeedle") });
            endPointInput.SelectedIndex = 0;

            ParameterRow(0, "CoreBSMLeakTest_Pump", pumpInput, null);
            ParameterRow(1, "CoreBSMLeakTest_TargetPressure", pressureInput, pressureInputUnits);
            ParameterRow(2, "CoreBSMLeakTest_PrimeTime", primeInput, primeUnits);
            ParameterRow(3, "CoreBSMLeakTest_EndPoint", endPointInput, null);

            functionState = new ConsoleLabel();
            functionState.SetBounds(8, 144, 368, 24);
            functionState.TextAlign = ContentAlignment.MiddleCenter;
            runtimeCounter = new Talrelor.Controls.CounterControl();
            runtimeCounter.SetBounds(8, 172, 368, 40);

            startStopButton = new ConsoleButton();
            startStopButton.Text = Resources.GetString("UniversalLeakTest_Start");
            startStopButton.SetBounds(8, 220, 100, 28);
            resultsButton = new ConsoleButton();
            resultsButton.Text = Resources.GetString("Diagnostic_ShowResults");
            resultsButton.SetBounds(116, 220, 100, 28);
            closeButton = new ConsoleButton();
            closeButton.Text = Resources.GetString("Button_Close");
            closeButton.SetBounds(276, 220, 100, 28);

            resultsPanel = new Panel();
            resultsPanel.SetBounds(8, 256, 368, 210);
            resultsText = new TextBox();
            resultsText.Multiline = true;
            resultsText.ReadOnly = true;
            resultsText.ScrollBars = ScrollBars.Vertical;
            resultsText.Font = new Font(FontFamily.GenericMonospace, 8.25f);
            resultsText.SetBounds(0, 0, 368, 172);
            printButton = new ConsoleButton();
            printButton.Text = Resources.GetString("Button_Print");
            printButton.SetBounds(268, 178, 100, 28);
            printButton.Enabled = false;
            printButton.Click += new EventHandler(printButton_Click);
            resultsPanel.Controls.AddRange(new Control[] { resultsText, printButton });

            Controls.AddRange(new Control[] { parmsPanel, functionState, runtimeCounter, startStopButton, resultsButton, closeButton, resultsPanel });
            Text = LEAKTEST;
            CancelButton = closeButton;
            ClientSize = new Size(384, 474);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "CoreBSMLeakTest";
            Activated += new EventHandler(CoreBSMLeakTest_Activated);
            Deactivate += new EventHandler(CoreBSMLeakTest_Deactivate);

            ResumeLayout(false);
        }

        private void ParameterRow(int row, string labelKey, Control input, Control units)
        {
            int y = 4 + row * 30;
            ConsoleLabel label = new ConsoleLabel();
            label.Text = Resources.GetString(labelKey);
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.SetBounds(4, y, 170, 24);
            input.SetBounds(178, y, input is ComboBox ? 180 : 90, 24);
            parmsPanel.Controls.Add(label);
            parmsPanel.Controls.Add(input);
            if (units != null)
            {
                units.SetBounds(274, y, 84, 24);
                parmsPanel.Controls.Add(units);
            }
        }
        #endregion

        #region Overrides
        protected override void ClearResults()
        {
            resultsText.Text = "";
        }

        protected override void GetResults(out string resultsXml, out bool xmlResults)
        {
            iRemoteBSM.GetLeakTestResults(out resultsXml);
            xmlResults = true;
        }

        /// <summary>
        /// Refused while a parameter is out of range. The retry count is not used by the pump
        /// and is sent as 0.
        /// </summary>
        protected override bool Start()
        {
            printButton.Enabled = false;
            if (pressureInput.HasError || primeInput.HasError)
                return false;

            ServerLibEnum.VHPRmtCmdPumpEnum pump = pumpInput.SelectedIndex == 1
                ? ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB : ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpA;
            ServerLibEnum.VHPNewLeakTestEndPoints endPoint = endPointInput.SelectedIndex > 0
                ? (ServerLibEnum.VHPNewLeakTestEndPoints)endPointInput.SelectedIndex
                : ServerLibEnum.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_VentValve;
            // Back from display units to the pump's.
            double pressure = pressureInput.Value / Globals.PressureConversionFactor;

            return BSMGlobals.Compat(iRemoteBSM.Name).PerformLeakTest(pump, (float)pressure, (float)primeInput.Value, endPoint, 0);
        }

        protected override void InstrumentAbort()
        {
            iRemoteBSM.AbortPump();
        }

        protected override void DisplayResults(XmlNode resultsRoot)
        {
            // Kept so that printing rebuilds the same report.
            xmlResult = resultsRoot.OuterXml;
            resultsText.Text = XmlToText(xmlResult);
            printButton.Enabled = true;
        }

        protected override Queue GetStatusAndData()
        {
            Queue queue = new Queue();
            queue.Enqueue(iRemoteBSM.PumpStatusXml);
            return queue;
        }

        /// <summary>
        /// The parameters are locked while the test runs, so they show the test in progress.
        /// </summary>
        protected override void OnDiagStarted()
        {
            parmsPanel.Enabled = false;
        }

        protected override void OnDiagStopped()
        {
            parmsPanel.Enabled = true;
        }

        protected override void OnDiagResultsAvailable()
        {
            if (!bShowResults) resultsButton_Click(this, new EventArgs());
        }

        /// <summary>
        /// A test through the sample manager's needle leaves it in diagnostic mode; it is
        /// released when the dialog closes.
        /// </summary>
        protected override void OnCloseClicked()
        {
            try
            {
                if (iRemoteBSM != null)
                    iRemoteBSM.TellSMToExitDiagnosticMode();
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
            base.OnCloseClicked();
        }
        #endregion

        #region Event Handlers
        private void CoreBSMLeakTest_Activated(object sender, EventArgs e)
        {
            F1HelpFilter.GetHelpID(ref filename, ref keyword);
            F1HelpFilter.SetHelpID(this, BSMGlobals.HelpFile, @"Maintaining_the_Binary_Solvent_Manager/maintaining_the_pump_heads.htm");
        }

        private void CoreBSMLeakTest_Deactivate(object sender, EventArgs e)
        {
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            Print(XmlToText(xmlResult));
        }
        #endregion

        #region Report
        /// <summary>
        /// The report of a leak test's results XML: title, pump, any set-up result, then the
        /// accumulator and the primary, each passed or its failures, with its leak rate. The
        /// results element is the one holding the Result codes, so the XML may come wrapped, as
        /// in the log. Malformed XML gives the XML back unchanged.
        /// </summary>
        public static string XmlToText(string xmlIn)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlIn);
                XmlNode root = doc.SelectSingleNode("//*[Result]") ?? doc.DocumentElement;

                List<int> codes = new List<int>();
                foreach (XmlNode node in root.SelectNodes("Result"))
                    codes.Add(int.Parse(node.InnerText.Trim(), CultureInfo.InvariantCulture));

                StringBuilder text = new StringBuilder();
                text.AppendFormat(Resources.GetString("Diagnostic_ResultTitleBSM"), LEAKTEST);
                XmlNode pump = root["Pump"];
                if (pump != null)
                    text.Append(Resources.GetString(pump.InnerText.Trim() == ((int)ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB).ToString()
                        ? "BSMDynamicLeakTest_PumpBResultHeading" : "BSMDynamicLeakTest_PumpAResultHeading"));
                foreach (int code in codes)
                {
                    if (!InRange(code, FirstAccumulatorCode, LastAccumulatorCode) && !InRange(code, FirstPrimaryCode, LastPrimaryCode))
                        text.AppendFormat("{0}{1}\r\n", Indent, ResultText(code));
                }
                AppendHead(text, "BSMDynamicLeakTest_Accumulator", codes, FirstAccumulatorCode, LastAccumulatorCode, root["AccLeakRateNLpMIN"]);
                AppendHead(text, "BSMDynamicLeakTest_Primary", codes, FirstPrimaryCode, LastPrimaryCode, root["PriLeakRateNLpMIN"]);
                return text.ToString();
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
            return xmlIn;
        }

        private static void AppendHead(StringBuilder text, string headingKey, List<int> codes, int first, int last, XmlNode leakRate)
        {
            List<int> head = codes.FindAll(delegate(int code) { return InRange(code, first, last); });
            List<int> failures = head.FindAll(delegate(int code) { return !ResultName(code).StartsWith("Passed_"); });

            text.Append(Resources.GetString(headingKey));
            if (head.Count == 0)
                text.AppendFormat("{0}{1}\r\n", Indent, ResultText((int)ServerLibEnum.VHPNewLeakTestResults.VHPNewLeakTestResult_TestNotRun));
            else if (failures.Count == 0)
                text.AppendFormat("{0}{1}\r\n", Indent, Resources.GetString("Diagnostic_Passed"));
            foreach (int code in failures)
                text.AppendFormat("{0}{1}\r\n", Indent, ResultText(code));
            if (leakRate != null)
                text.AppendFormat(Resources.GetString("BSMDynamicLeakTest_LeakRate"), leakRate.InnerText);
        }

        private static bool InRange(int code, int first, int last)
        {
            return code >= first && code <= last;
        }

        /// <summary>
        /// The result's enumeration name without its prefix, as "Failed_CompressAccTravelLimit";
        /// an unknown code gives its number.
        /// </summary>
        private static string ResultName(int code)
        {
            if (!Enum.IsDefined(typeof(ServerLibEnum.VHPNewLeakTestResults), code))
                return code.ToString(CultureInfo.InvariantCulture);
            return ((ServerLibEnum.VHPNewLeakTestResults)code).ToString().Substring(ResultPrefix.Length);
        }

        /// <summary>
        /// The text of string key CoreBSMLeakTest_&lt;name&gt; when the table has it; otherwise
        /// the name in words, "Failed: compress acc travel limit".
        /// </summary>
        private static string ResultText(int code)
        {
            string name = ResultName(code);
            string text = Resources.GetString("CoreBSMLeakTest_" + name);
            if (!string.IsNullOrEmpty(text))
                return text;

            StringBuilder words = new StringBuilder();
            foreach (char c in name)
            {
                if (c == '_')
                    words.Append(':');
                else if (char.IsUpper(c) && words.Length > 0)
                    words.Append(' ').Append(char.ToLowerInvariant(c));
                else
                    words.Append(c);
            }
            return words.ToString();
        }
        #endregion
    }
}
