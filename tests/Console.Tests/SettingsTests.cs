/*
 * Exercises the plug-in's settings through the shared console window that Host starts, clicking
 * its menus and buttons as a user would. Each test that opens a modal dialog first queues an
 * answer with Answer, then clicks; the click blocks until the idle handler fills in and closes the
 * dialog. Results are read back by waiting on the pump's status XML, the message log file or the
 * controls themselves. The tests share one pump and run one at a time, so tests that change flow
 * or thresholds put them back before returning.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Xunit;
using static BSM.ConsoleTests.Host;

namespace BSM.ConsoleTests
{
    /// <summary>
    /// Log entry, maintenance summary, plot, startup and shutdown settings, leak detector
    /// and solvent tracking controls, from the menus and controls the plug-in gives the host.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>Answers the next file dialog with the file name.</summary>
        static void AnswerFile(string path)
        {
            // The file dialog is picked by having a Save button. Its file name is typed into the
            // editable (DropDown style) combo box rather than a DropDownList one. Print Plot is
            // answered the same way, so it must also show a Save dialog.
            Answer(f => Descendants(f).Any(b => b is Button && b.Text == "Save"), f =>
            {
                Descendants(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press(f, "Save");
            });
        }

        /// <summary>
        /// Invokes Control's protected OnMouseDown, OnMouseMove or OnMouseUp through reflection
        /// with a one-click event, so the plot's own handlers run without real input. A what that
        /// names no such method makes GetMethod return null and Invoke then throws.
        /// </summary>
        static void Mouse(Control control, string what, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        [Fact]
        public void CreateLogEntryFromTheMaintainMenuPostsItToTheConsoleLog()
        {
            // The answer is queued before the click because PerformClick does not return until the
            // modal dialog closes.
            Answer("Add Log Entry", f =>
            {
                Descendants(f).OfType<TextBox>().Single().Text = "Seals replaced";
                Press(f, "OK");
            });
            Command(Host.TopForm(), "Maintain", "Create Log Entry...").PerformClick();
            // The newest line of the message log must end with a tab, the pump id, a tab and the
            // entered text.
            Assert.EndsWith("\t" + Host.PumpId + "\tSeals replaced", File.ReadAllLines(MessageLog.FileName).Last());
        }

        [Fact]
        public void MaintenanceSummaryShowsThePumpsDiagnosticDataByName()
        {
            // Waiting for the status to read 250.000 makes sure the summary dialog reads the new
            // threshold. The value is set back to 1000 at the end for the tests that share the
            // pump.
            Host.Pump.SetLitersPumpedThreshold(250);
            Status("LitersPumpedThreshold", "250.000");
            string[] shown = null;
            Answer("Maintenance Summary", f =>
            {
                // Only the first-level children of the tree's root node are collected.
                shown = Descendants(f).OfType<TreeView>().Single().Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                Press(f, "OK");
            });
            Command(Host.TopForm(), "Maintain", "Maintenance Summary...").PerformClick();
            Assert.Contains("Item Id=LitersPumpedThreshold Name=Pumped volume threshold (L) Value=250.000", shown);
            Host.Pump.SetLitersPumpedThreshold(1000);
        }

        [Fact]
        public void DiagnosticDataKeepsTheElementNameWhereTheTableHasNoTextAndTrimsValues()
        {
            CoreBSMDiagnosticData data = new CoreBSMDiagnosticData("ACQ-BSM#X1");
            // PlungerMoves has a display name, and its value " 7 " is trimmed to "7". SealHours
            // has no table text, so its name stays "SealHours".
            data.Parse("<DiagnosticData><PlungerMoves> 7 </PlungerMoves><SealHours>12.5</SealHours></DiagnosticData>");
            Assert.Equal("<DiagnosticData Instrument=\"ACQ-BSM#X1\"><Item Id=\"PlungerMoves\" Name=\"Plunger moves\" Value=\"7\" />"
                + "<Item Id=\"SealHours\" Name=\"SealHours\" Value=\"12.5\" /></DiagnosticData>", data.GetXml());
            // Parsing an empty string drops the earlier items, leaving only the Instrument
            // attribute.
            data.Parse("");
            Assert.Equal("<DiagnosticData Instrument=\"ACQ-BSM#X1\" />", data.GetXml());
        }

        [Fact]
        public void PlotPlotsPressureZoomsAndIsSavedAndPrintedFromTheTopFormsMenus()
        {
            BinarySolventManagerTopForm top = Host.TopForm();
            StatusPlot plot = Descendants(top).OfType<StatusPlot>().Single();
            Answer("Plot Properties", f =>
            {
                // The properties dialog has a single numeric box, which sets the plot window to 3
                // minutes.
                Descendants(f).OfType<NumericUpDown>().Single().Value = 3;
                Press(f, "OK");
            });
            Command(top, "Configure", "Plot Properties...").PerformClick();
            Assert.Equal(3, plot.WindowMinutes);

            // A left drag from a third to half of the plot's size draws a zoom box and adds one
            // zoom level. The toolbar's Zoom out button removes it again.
            Mouse(plot, "Down", MouseButtons.Left, plot.Width / 3, plot.Height / 3);
            Mouse(plot, "Move", MouseButtons.Left, plot.Width / 2, plot.Height / 2);
            Mouse(plot, "Up", MouseButtons.Left, plot.Width / 2, plot.Height / 2);
            Assert.Equal(1, plot.ZoomDepth);
            Press(top.ToolBar, "Zoom out");
            Assert.Equal(0, plot.ZoomDepth);

            Host.Pump.SetFlow(0.4f, 100, 0, Solvents.Solvent1, Solvents.Solvent1);
            // The pressure is read only once the status shows the new flow of 0.400.
            string pressure = Status("Flow", "0.400")["Pressure"].InnerText;
            // GetTempFileName creates an empty file, and appending an extension yields an unused
            // name beside it.
            string data = Path.GetTempFileName() + ".txt", print = Path.GetTempFileName() + ".png";
            // The save is retried until the file's last line ends with the pressure, because the
            // plot may not yet hold a point at that pressure. Each try deletes the old file and
            // queues a fresh answer. If the status gave "1234", the line must end in "\t1234.00".
            Host.WaitFor(() =>
            {
                File.Delete(data);
                AnswerFile(data);
                Command(top, "Troubleshoot", "Save Plot...").PerformClick();
                return File.ReadAllLines(data).Last().EndsWith("\t" + pressure + ".00");
            });
            AnswerFile(print);
            Command(top, "Troubleshoot", "Print Plot...").PerformClick();
            // Only checks that printing wrote a non-empty file.
            Assert.True(new FileInfo(print).Length > 0);
            Host.Pump.StopPump();
        }

        [Fact]
        public void SystemStartupFromTheMenuRefusesAFinalFlowOutOfRangeThenPrimesAndSetsTheFinalFlow()
        {
            bool refused = false;
            // All steps run inside the modal System Startup dialog; Status keeps its messages
            // pumping while it waits. A final flow of 3 is entered first, and refused records
            // whether Start is still enabled after pressing it. Then 0.300 is entered and started.
            // The dialog is closed only after the status shows the system-prep function and a flow
            // of 0.300.
            Answer("System Startup", f =>
            {
                BSMPrimeControl prime = Descendants(f).OfType<BSMPrimeControl>().Single();
                Descendants(prime).OfType<ConsoleTextBox>().Single().Text = "0.1";
                Control finalFlow = Descendants(f).OfType<CoreBSMFlowControl>().Single().Controls.Find("flowBox", true)[0];
                finalFlow.Text = "3";
                Press(f, "Start");
                refused = Descendants(f).OfType<Button>().First(b => b.Text == "Start").Enabled;
                finalFlow.Text = "0.300";
                Press(f, "Start");
                Status("Function", AcquityResources.GetICSEnumeration("AcquityBSM", "tFunction", "FunctionSysPrep_1009"));
                Status("Flow", "0.300");
                Press(f, "Close");
            });
            // Startup comes from the main window's System menu, not from the top form's menus.
            Command(Host.Window.SystemMenu.MenuCommands, "System", "Startup...").PerformClick();
            Assert.True(refused);
            Host.Pump.StopPump();
            // Shutdown stays behind the automation server's licence, which is never granted.
            Assert.DoesNotContain(Host.Window.SystemMenu.MenuCommands[0].MenuCommands, c => c.Text == "Shutdown...");
        }

        [Fact]
        public void StartupFlowDialogWithNoSettingsStartsFromTheDefaultsAndReturnsTheEdit()
        {
            Answer("BSMFlowForm", f =>
            {
                Descendants(f).First(c => c.Name == "flowBox").Text = "0.400";
                Press(f, "OK");
            });
            string output;
            ((BSMStatusControl)Host.FormManager.StatusControl).ShowInstDialog("BSMFlowForm", null, out output);
            Assert.Contains("<FinalFlowRate>0.4</FinalFlowRate>", output);
            Assert.Contains("<FinalCompositionA>100</FinalCompositionA>", output);
        }

        [Fact]
        public void CompatibilityStartupWaitsAfterPrimingUntilAdvancedThenSetsTheFinalFlow()
        {
            // The call order matters. The log and restored settings are set, the prime and final
            // flow controls edited, and the settings stored before RunStartup. After that, stage 1
            // warms up and AdvanceStartup refuses. Once the state reaches Available, with the pump
            // idle at 0.000, AdvanceStartup moves to stage 2 and sets 0.200. The run ends at stage
            // 0 and Idle.
            IStartupFormManager startup = Host.FormManager.CompatStartupFormManager;
            startup.Log = MessageLog.ConsoleLog;
            startup.RestoreSettings();
            Descendants(startup.PrimeControl).OfType<ConsoleTextBox>().Single().Text = "0.1";
            startup.EquilControl.Controls.Find("flowBox", true)[0].Text = "0.200";
            startup.StoreSettings();

            Assert.True(startup.RunStartup());
            Host.WaitFor(() => startup.StartupStage == 1 && startup.StartupState == StState.Warmup);
            Assert.False(startup.AdvanceStartup());
            Host.WaitFor(() => startup.StartupState == StState.Available, 30);
            Assert.Equal("0.000", Status("Function", AcquityResources.GetICSEnumeration("AcquityBSM", "tFunction", "FunctionNone_1000"))["Flow"].InnerText);
            Assert.True(startup.AdvanceStartup());
            Assert.Equal(2, startup.StartupStage);
            Status("Flow", "0.200");
            Host.WaitFor(() => startup.StartupStage == 0 && startup.StartupState == StState.Idle);
            Host.Pump.StopPump();
        }

        [Fact]
        public void StartupAndShutdownSettingsAreStoredThroughTheInstrumentServerAndRestoredUnchanged()
        {
            // An automated system's pump: its instrument server stores the startup settings.
            string id = "ACQ-BSM#T101";
            // A second pump served by RemoteBSMAMT is added to a temporary remote system so that
            // Initialize finds it. The finally block puts the original system back for the other
            // tests.
            RemoteBSMAMT server = new RemoteBSMAMT(null, id);
            IRemote console = Globals.Remote;
            Globals.Remote = new ConsoleSystem(console.RemoteInterfaces.Concat(new[] { server }).ToArray());
            BSMFormManager manager = new BSMFormManager();
            try { manager.Initialize(id, Host.Window, null, null); }
            finally { Globals.Remote = console; }

            Descendants(manager.PrimeControl).OfType<ConsoleCheckBox>().First().Checked = false;
            Descendants(manager.PrimeControl).OfType<ConsoleTextBox>().Single().Text = "2.5";
            manager.EquilControl.Controls.Find("flowBox", true)[0].Text = "0.350";
            // PersistStartupSettings(true, false) stores the settings and returns them as XML.
            // After defaults are loaded and the shutdown option is flipped, the (false, false)
            // calls restore them. The returned XML and the controls must then match what was
            // stored.
            string stored = manager.PersistStartupSettings(true, false);
            ((ShutdownOption)manager.ShutdownOptions[0]).value = "false";
            manager.PersistShutdownSettings(true, false);

            manager.DefaultStartupSettings();
            ((ShutdownOption)manager.ShutdownOptions[0]).value = "true";
            Assert.Equal(stored, manager.PersistStartupSettings(false, false));
            manager.PersistShutdownSettings(false, false);
            Assert.Contains("<FinalFlowRate>0.350</FinalFlowRate>", stored);
            Assert.False(Descendants(manager.PrimeControl).OfType<ConsoleCheckBox>().First().Checked);
            Assert.Equal("2.5", Descendants(manager.PrimeControl).OfType<ConsoleTextBox>().Single().Text);
            Assert.Equal("false", ((ShutdownOption)manager.ShutdownOptions[0]).value);
        }

        [Fact]
        public void SolventTrackingAndLeakDetectorControlsOfTheSystemViewShowAndSetThePumpsValues()
        {
            // The System toolbar button opens the MDI child titled System, which holds the
            // tracking and leak controls.
            Press(Host.TopForm().ToolBar, "System");
            Control view = Host.Window.MdiChildren.Single(f => f.Text == "System");
            SolventTrackingUserControl waste = Descendants(view).OfType<SolventTrackingUserControl>().Single(c => c.Name == "Waste");
            // The three numeric boxes are taken in order as volume, capacity and threshold,
            // matching the status elements checked below.
            Answer(waste.Name, f =>
            {
                NumericUpDown[] values = Descendants(f).OfType<NumericUpDown>().ToArray();
                values[0].Value = 3;
                values[1].Value = 4;
                values[2].Value = 2.5m;
                Press(f, "OK");
            });
            Press(waste, "Set...");
            XmlElement status = Status("TrackerVolumeWaste", "3.00");
            Assert.Equal("4.00", status["TrackerVolumeCapacityWaste"].InnerText);
            Assert.Equal("2.50", status["TrackerThresholdWaste"].InnerText);
            // The control's text and colour are waited for, because they update from the pump's
            // status after the set.
            Host.WaitFor(() => Descendants(waste).Any(c => c.Text == "3.00 of 4.00 L\nthreshold 2.50 L" && c.ForeColor == System.Drawing.Color.Red));

            LeakDetectorUserControl leak = Descendants(view).OfType<LeakDetectorUserControl>().Single();
            Host.WaitFor(() => Descendants(leak).Any(c => c.Text == "State: NoLeak"));
            CheckBox enabled = Descendants(leak).OfType<CheckBox>().Single();
            // Unchecking and checking the box must each change the pump's leak detector
            // configuration to a different enumeration value.
            enabled.Checked = false;
            Status("LeakDetectorConfig", AcquityResources.GetICSEnumeration("AcquityBSM", "tLeakDetectorConfig", "LeakDetectorConfig_1"));
            enabled.Checked = true;
            Status("LeakDetectorConfig", AcquityResources.GetICSEnumeration("AcquityBSM", "tLeakDetectorConfig", "LeakDetectorConfig_2"));
        }
    }
}
