using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace BSM.ConsoleTests
{
    /// <summary>
    /// The diagnostic dialogs, opened from the top form's Maintain and Troubleshoot menus and run
    /// against the pump stand-in, whose heads pass up to 15000 psi and whose degasser needs two
    /// minutes of priming.
    /// </summary>
    public class DiagnosticsTests
    {
        static MenuCommand Item(string menu, string item)
        {
            // Waits first, because the item's state depends on the pump being free.
            Available();
            MenuCommand command = Host.Form<BinarySolventManagerTopForm>().Controls.OfType<MenuControl>().Single()
                .MenuCommands.Single(m => m.Text == menu).MenuCommands.Single(m => m.Text == item);
            // OnUpdate makes the item re-evaluate Enabled and Visible now. That is why Item is
            // called again after the service-mode flag changes.
            command.OnUpdate(EventArgs.Empty);
            return command;
        }

        // Until then menu items stay disabled and exclusive control looks taken, e.g. while a
        // previous dialog's exclusive control is released, and a test refuses to start while the
        // pump still runs a previous test's flow.
        static void Available()
        {
            Host.WaitFor(() => Host.Window != null && Remote.IsAvailable && Remote.IsIdle);
        }

        /// <summary>Shows a dialog as open() does and runs body in it, then closes it.</summary>
        static void Run<T>(Action open, Action<T> body) where T : Form
        {
            Exception error = null;
            bool shown = false;
            EventHandler idle = null;
            // Unhooks itself as soon as the dialog is visible, so the body runs only once.
            // Exceptions are kept rather than thrown inside the message loop.
            idle = delegate
            {
                T dialog = Host.Form<T>();
                if (dialog == null || !dialog.Visible)
                    return;
                Application.Idle -= idle;
                shown = true;
                try { body(dialog); }
                catch (Exception e) { error = e; }
                dialog.BeginInvoke((Action)dialog.Close); // closed from a message, which ends the modal loop
            };
            Available();
            Application.Idle += idle;
            open();
            // Also unhooks when the dialog never appeared, so the handler cannot fire in a later
            // test.
            Application.Idle -= idle;
            Assert.True(shown, typeof(T).Name + " was not shown");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        static T Get<T>(Form dialog, string field)
        {
            // Finds public or non-public instance fields by name. A missing field gives null from
            // GetField and fails at GetValue.
            return (T)dialog.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(dialog);
        }

        static void Raise(Control control, string handler)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        static IRemoteBSM Remote
        {
            get { return Host.Pump; }
        }

        // As a user clicks it: once it can be clicked.
        static void Click(Form dialog, string button)
        {
            Button b = Get<Button>(dialog, button);
            Host.WaitFor(() => b.CanSelect);
            b.PerformClick();
        }

        /// <summary>Enters the test pressure and clicks Start.</summary>
        static void Start(Form dialog, float pressure)
        {
            Get<TextBox>(dialog, "pressureInput").Text = pressure.ToString();
            Click(dialog, "startStopButton");
        }

        static string LogAfter(Action action)
        {
            Available(); // the host names the log file
            // Starts at the log's current length, or 0 when there is no file yet, so only text
            // appended by the action is returned.
            long start = File.Exists(MessageLog.FileName) ? new FileInfo(MessageLog.FileName).Length : 0;
            action();
            using (FileStream log = File.OpenRead(MessageLog.FileName))
            {
                log.Seek(start, SeekOrigin.Begin);
                return new StreamReader(log).ReadToEnd();
            }
        }

        [Fact]
        public void StaticDecayTestShowsTheDecayAtTheEnteredPressure()
        {
            // The Static Decay Test runs in service mode only. The flag is reset in finally.
            Globals.isServiceMode = true;
            try
            {
                Run<BSMStaticDecayTest>(Item("Maintain", "Static Decay Test...").PerformClick, d =>
                {
                    Start(d, 10000);
                    Host.WaitFor(() => Get<Label>(d, "accDecayRate").Text != "");
                    Assert.Equal("100", Get<Label>(d, "accDecayRate").Text);
                    // Expected final pressure is the entered 10000 less the 100 decay.
                    Assert.Equal("9900", Get<Label>(d, "priFinalPressure").Text);
                    Assert.Equal("", Get<Label>(d, "accDiagnosis").Text);
                });
            }
            finally { Globals.isServiceMode = false; }
        }

        // The 1.40 server's menu handler; this pump's server is later, so it is called as that handler does.
        [Fact]
        public void DynamicLeakTestOverTheSealRatingFailsAndLogsWhy()
        {
            string log = LogAfter(() => Run<BSMDynamicLeakTest>(() => new RequestExWrap(new BSMDynamicLeakTest(Remote, 0), Remote).Execute(), d =>
            {
                Start(d, 16000);
                Host.WaitFor(() => Get<Label>(d, "accLeakRateNLpMIN").Text != "");
                Assert.Equal("32.0", Get<Label>(d, "accLeakRateNLpMIN").Text);
                Assert.Equal("Leak rate over limit", Get<Label>(d, "accDiagnosis").Text);
            }));
            Assert.Contains("Accumulator head\r\n        Leak rate over limit", log);
            Assert.Contains("Leak rate: 32.0 nL/min", log);
        }

        [Fact]
        public void LeakTestReportsEachHeadPassed()
        {
            Run<CoreBSMLeakTest>(Item("Maintain", "Leak Test...").PerformClick, d =>
            {
                // 12000 is within the rating, so both heads pass. Both expected rates, 24.0 here
                // and 32.0 at 16000, equal the test pressure × 0.002.
                Start(d, 12000);
                TextBox results = Get<TextBox>(d, "resultsText");
                Host.WaitFor(() => results.Text != "");
                Assert.Contains("Accumulator head\r\n        Passed", results.Text);
                Assert.Contains("Primary head\r\n        Passed", results.Text);
                Assert.Contains("Leak rate: 24.0 nL/min", results.Text);
            });
        }

        [Theory]
        [InlineData(true, 16000)]
        [InlineData(false, 19000)]
        public void PressureAboveTheInputsLimitIsRefused(bool staticDecay, float pressure)
        {
            Action<Form> body = d =>
            {
                Start(d, pressure);
                // A refused pressure marks the input with an error and leaves the button reading
                // Start, so no test began. The two dialogs are given different pressures.
                Assert.True(Get<ConsoleTextBox>(d, "pressureInput").HasError);
                Assert.Equal("Start", Get<Button>(d, "startStopButton").Text);
            };
            if (staticDecay)
                Run<BSMStaticDecayTest>(() => new BSMStaticDecayTest(Remote, 0).ShowDialog(), body);
            else
                Run<BSMDynamicLeakTest>(() => new BSMDynamicLeakTest(Remote, 0).ShowDialog(), body);
        }

        [Theory]
        [InlineData("5.0", "Passed", "Degasser health check\r\nResult: Passed")]
        [InlineData("1.0", "Failed", "Result: Failed\r\nReason: Degasser failed to reach its set point")]
        public void DegasserHealthCheckPassesWithEnoughPriming(string minutes, string result, string logged)
        {
            string log = LogAfter(() => Run<CoreBSMDegasserHealthCheckForm>(Item("Maintain", "Degasser Health Check...").PerformClick, d =>
            {
                Label shown = Get<Label>(d, "result");
                // Minutes are entered only once the dialog reports the pump Ready.
                Host.WaitFor(() => Get<Label>(d, "pumpStatus").Text == "Ready");
                d.minutesEditBox.Text = minutes;
                Click(d, "startStopButton");
                Host.WaitFor(() => shown.Text == result);
                Click(d, "cancelButton");
            }));
            Assert.Contains(logged, log);
        }

        [Fact]
        public void ManualPlungerMoveReachesTheChosenHead()
        {
            Run<BSMManualPlungerCtrl>(Item("Maintain", "Manual Plunger Moves...").PerformClick, d =>
            {
                Get<RadioButton>(d, "accumulatorB").Checked = true;
                Click(d, "moveForward");
                // The label changes as soon as the click returns. The status poll then confirms
                // that the B plunger moved forward.
                Assert.Equal("Moved forward", Get<Label>(d, "AccumulatorBText").Text);
                Host.WaitForStatus(s => s["PlungerBRight"].InnerText == "Forward");
            });
        }

        [Fact]
        public void LeakDetectorCalibrationRunsInServiceModeOnly()
        {
            // Outside service mode the item is disabled. Item is called again after the flag is
            // set, so the item updates its state.
            Assert.False(Item("Troubleshoot", "Calibrate Leak Detector...").Enabled);
            Globals.isServiceMode = true;
            try
            {
                Run<BSMCalLeakDetector>(Item("Troubleshoot", "Calibrate Leak Detector...").PerformClick, d =>
                {
                    Click(d, "startStopButton");
                    Host.WaitFor(() => Get<Label>(d, "ldpassed").Text != "");
                    Assert.Equal("Yes", Get<Label>(d, "ldpassed").Text);
                    Assert.Equal("1.30", Get<Label>(d, "cCalVal").Text);
                });
            }
            finally { Globals.isServiceMode = false; }
        }

        [Fact]
        public void RearPanelShowsTheSwitchStatesAndTogglesThem()
        {
            Run<BSMRearPanel>(Item("Troubleshoot", "Rear Panel...").PerformClick, d =>
            {
                Raise(d, "OnActivated"); // it polls while active, which a display without a window manager never makes it
                // The switch is turned on at the pump, and the dialog's switch2On field must
                // follow it. Clicking the picture must then turn it off in the status.
                Remote.SetSwitchState(ServerLibEnum.VHPEventType.VHPSwitch2Event, true);
                Host.WaitFor(() => Get<bool>(d, "switch2On"));
                Raise(Get<PictureBox>(d, "switch2"), "OnClick");
                Host.WaitForStatus(s => s["Switch2"].InnerText == "Off");
            });
        }
    }
}
