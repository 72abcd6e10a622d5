/*
 * Checks that each control job of the console reaches the pump, whether it is opened from the top
 * form, its menus and tool bars, the status control, the control panel or the schematic. Each test
 * first registers, through Answer, what to do with the dialog the job will open, then triggers the
 * job and waits until a field of the pump's status takes the expected text. The helpers open the
 * schematic, find controls by name, and raise protected Control methods by reflection so that
 * labels can be clicked and Enter pressed. Host is static and shared by every test, so tests that
 * change the flow, a threshold or the serial number stop the pump or set the value back at the
 * end.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Xunit;
using static BSM.ConsoleTests.Host;

namespace BSM.ConsoleTests
{
    /// <summary>
    /// The console's control jobs, started from the pages the host shows, checked in the
    /// pump's status.
    /// </summary>
    public class ControlTests
    {
        static CoreBSMSchematicForm Schematic()
        {
            // Opens the first child of the top form's node in the navigator, then waits until the
            // schematic is the active MDI child and its system flow label has text, so tests read
            // labels that are filled in.
            Host.FormManager.ShowForm(Host.Window.Navigator.Nodes.Cast<TreeNode>().Single(n => n.Name == Host.FormManager.TopFormNodeName).Nodes[0].Text);
            Host.WaitFor(() => Host.Window.ActiveMdiChild is CoreBSMSchematicForm);
            CoreBSMSchematicForm schematic = (CoreBSMSchematicForm)Host.Window.ActiveMdiChild;
            Host.WaitFor(() => Find<Control>(schematic, "flowRateSystem").Text != "");
            return schematic;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // First match in Descendants order; First throws when no control has that name and
            // type.
            return Descendants(parent).OfType<T>().First(c => c.Name == name);
        }

        static void Click(Control control)
        {
            // OnClick is protected, so it is invoked by reflection; this raises Click on labels,
            // which have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Presses Enter in the box, as the keyboard does.</summary>
        static void Enter(Control box)
        {
            // Control's ProcessDialogKey passes the key on to the parent chain, so the form's own
            // Enter handling runs too.
            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { Keys.Enter });
        }

        /// <summary>The dialog is still open and has no result to act on.</summary>
        static bool Refused(Form form)
        {
            return form.Visible && form.DialogResult == DialogResult.None;
        }

        static string Ics(string type, string id)
        {
            // The texts come from the AcquityBSM enumerations, so expected status values use the
            // same text the server reports.
            return AcquityResources.GetICSEnumeration("AcquityBSM", type, id);
        }

        /// <summary>Sets the flow of solvents A1 and B1 and waits until the pump reports it.</summary>
        static void Flow(float flow)
        {
            // Puts all of the flow on line A with solvent 1 on both lines; the status shows flow
            // with three decimals in invariant culture, so 0.2f is awaited as "0.200".
            Host.Pump.SetFlow(flow, 100, 0, Solvents.Solvent1, Solvents.Solvent1);
            Host.WaitForStatus(s => s["Flow"].InnerText == flow.ToString("F3", CultureInfo.InvariantCulture)
                && s["SolventSelectA"].InnerText == "1" && s["SolventSelectB"].InnerText == "1");
        }

        [Fact]
        public void FlowLabelOfTheTopFormSetsFlowAndSolventWithBAsTheComplementOfA()
        {
            BinarySolventManagerTopForm top = Host.TopForm();
            // Starts from no flow, so the change to 0.500 comes from the dialog alone.
            Flow(0);
            Answer("Flow", f =>
            {
                Find<ConsoleTextBox>(f, "flowBox").Text = "0.500";
                ConsoleTextBox pctA = Find<ConsoleTextBox>(f, "pctBox1");
                pctA.Focus();
                pctA.Text = "30.0";
                // Index 1 selects solvent 2; the status numbers solvents from 1, so it reports
                // SolventSelectB as "2".
                Find<ComboBox>(f, "solventBoxB").SelectedIndex = 1;
                Press(f, "OK");
            });
            Click(Find<Control>(top, "flowBox"));
            // Status returns the status element once Flow reads 0.500, and the other fields are
            // read from it.
            XmlElement status = Status("Flow", "0.500");
            // B is the complement of A: 100 − 30.0 = 70.0.
            Assert.Equal("70.0", status["CompositionB"].InnerText);
            Assert.Equal("2", status["SolventSelectB"].InnerText);
            // The top form's B percentage label follows the new status.
            Host.WaitFor(() => Find<Control>(top, "pct2Box").Text == "70.0");
            Host.Pump.StopPump();
        }

        [Fact]
        public void ControlMenuToolBarsAndStatusControlOpenTheFlowForm()
        {
            BinarySolventManagerTopForm top = Host.TopForm();
            Action[] entries =
            {
                () => Command(top, "Control", "Set Flow...").PerformClick(),
                () => Press(top.ToolBar, "Flow"),
                () => Press(Host.Window.SystemToolBar, "Flow"),
                () => Click(Find<Control>(Host.FormManager.StatusControl, "flowBox")),
            };
            // Each entry registers a fresh answer that marks the form shown and cancels it, so an
            // entry that opens nothing leaves shown false and fails.
            foreach (Action open in entries)
            {
                bool shown = false;
                Answer("BSMFlowForm", f => { shown = true; Press(f, "Cancel"); });
                open();
                Assert.True(shown);
            }
        }

        [Fact]
        public void FlowFormRefusesAFlowOverTheMaximum()
        {
            bool refused = false;
            Answer("Flow", f =>
            {
                Find<ConsoleTextBox>(f, "flowBox").Text = "5.000";
                // Enter in the percentage box makes the form act on the 5.000 flow; refused is
                // read before Cancel closes it.
                Enter(Find<ConsoleTextBox>(f, "pctBox1"));
                refused = Refused(f);
                Press(f, "Cancel");
            });
            Click(Find<Control>(Host.TopForm(), "flowBox"));
            Assert.True(refused);
        }

        [Fact]
        public void ControlPanelFlowSetsTheFlowAfterRefusingAnEmptyOne()
        {
            bool refused = false;
            Answer("AcquityBSMFlowForm", f =>
            {
                ConsoleTextBox flow = Find<ConsoleTextBox>(f, "flowBox");
                flow.Text = "";
                // An empty flow is refused first; then 0.250 is accepted by Enter alone, with no
                // OK press.
                Enter(flow);
                refused = Refused(f);
                flow.Text = "0.250";
                Enter(flow);
            });
            Click(Find<Control>(Host.FormManager.ControlPanel, "flowBox"));
            Assert.True(refused);
            Status("Flow", "0.250");
            Host.Pump.StopPump();
        }

        [Fact]
        public void FlowControlBuiltWithoutARemoteSystemStillOffersBothSolvents()
        {
            IRemote console = Globals.Remote;
            // Globals.Remote is null only while the control is built, and the finally block
            // restores it even if the constructor throws, so later tests keep the remote.
            Globals.Remote = null;
            CoreBSMFlowControl control;
            try { control = new CoreBSMFlowControl(); }
            finally { Globals.Remote = console; }
            Assert.Equal(2, control.solventBoxA.Items.Count);
        }

        [Fact]
        public void SchematicFlowLabelsSetSystemFlowAndHeadFlows()
        {
            CoreBSMSchematicForm schematic = Schematic();
            Answer("BSMDiagBSMFlowForm", f =>
            {
                Find<ConsoleTextBox>(f, "flowBox").Text = "0.400";
                ConsoleTextBox pctA = Find<ConsoleTextBox>(f, "pctBox1");
                pctA.Focus();
                pctA.Text = "40.0";
                Press(f, "OK");
            });
            Click(Find<Control>(schematic, "flowRateSystem"));
            // At 0.400 with A at 40.0, B becomes 60.0.
            Assert.Equal("60.0", Status("Flow", "0.400")["CompositionB"].InnerText);

            // A's head flow is 0.400 × 40% = 0.160.
            Host.WaitFor(() => Find<Control>(schematic, "flowRateA").Text.StartsWith("0.160"));
            Answer("BSMDiagBSMFlowForm", f =>
            {
                // Opened from a head flow label, the two boxes take head flows, so 0.300 and 0.100
                // give A 0.300 / 0.400 = 75.0%.
                Find<ConsoleTextBox>(f, "pctBox1").Text = "0.300";
                Find<ConsoleTextBox>(f, "pctBox2").Text = "0.100";
                Press(f, "OK");
            });
            Click(Find<Control>(schematic, "flowRateA"));
            Status("CompositionA", "75.0");
            Host.Pump.StopPump();
        }

        [Fact]
        public void SchematicFlowFormRefusesCompositionsNotAddingUpAndHeadFlowsOverTheMaximumAndCancelsPastARefusedEntry()
        {
            CoreBSMSchematicForm schematic = Schematic();
            bool[] refused = new bool[2];
            bool cancelReached = false;
            Answer("BSMDiagBSMFlowForm", f =>
            {
                Find<ConsoleTextBox>(f, "flowBox").Focus();
                Find<ConsoleTextBox>(f, "pctBox1").Text = "60.0";
                Find<ConsoleTextBox>(f, "pctBox2").Text = "60.0";
                // 60.0 + 60.0 = 120 does not add up to 100, so OK leaves the form visible.
                Press(f, "OK");
                refused[0] = f.Visible;
                // A click moves the focus to the tool bar's Cancel even from a box left out of range.
                ConsoleTextBox pctA = Find<ConsoleTextBox>(f, "pctBox1");
                pctA.Focus();
                pctA.Text = "150";
                cancelReached = Descendants(f).OfType<Button>().First(b => b.Visible && b.Text == "Cancel").Focus();
                Press(f, "Cancel");
            });
            Click(Find<Control>(schematic, "compositionA"));
            Answer("BSMDiagBSMFlowForm", f =>
            {
                Find<ConsoleTextBox>(f, "pctBox1").Text = "1.500";
                Find<ConsoleTextBox>(f, "pctBox2").Text = "1.000";
                // Head flows of 1.500 and 1.000 are over the maximum, so Enter leaves the form
                // open with no result.
                Enter(Find<ConsoleTextBox>(f, "pctBox2"));
                refused[1] = Refused(f);
                Press(f, "Cancel");
            });
            Click(Find<Control>(schematic, "flowRateB"));
            Assert.Equal(new[] { true, true }, refused);
            Assert.True(cancelReached);
        }

        [Fact]
        public void SchematicSolventAndVentValveLabelsSelectThem()
        {
            CoreBSMSchematicForm schematic = Schematic();
            Flow(0);
            // Setting 1 selects the second solvent, reported as "2".
            Answer("Solvent A", f => { ((RadioParameterForm)f).Setting = 1; Press(f, "OK"); });
            Click(Find<Control>(schematic, "solventSelectA"));
            Status("SolventSelectA", "2");

            foreach (string vent in new[] { "ValveStateVent_1", "ValveStateSystem_2" })
            {
                // Setting 0 selects ValveStateVent_1 and setting 1 selects ValveStateSystem_2;
                // both the status and the schematic's label must show the same text.
                Answer("Vent Valve", f => { ((RadioParameterForm)f).Setting = vent == "ValveStateVent_1" ? 0 : 1; Press(f, "OK"); });
                Click(Find<Control>(schematic, "ventValve"));
                Status("VentState", Ics("tVentState", vent));
                Host.WaitFor(() => Find<Control>(schematic, "ventValve").Text == Ics("tVentState", vent));
            }
        }

        [Fact]
        public void StopFlowFromTheMenuTheToolBarsAndTheControlPanel()
        {
            BinarySolventManagerTopForm top = Host.TopForm();
            Action[] stops =
            {
                () => Command(top, "Control", "Stop Flow").PerformClick(),
                () => Press(top.ToolBar, "Stop"),
                () => Press(Host.Window.SystemToolBar, "Stop"),
                () => Find<Button>(Host.FormManager.ControlPanel, "stopFlowButton").PerformClick(),
            };
            foreach (Action stop in stops)
            {
                // Each stop starts from 0.2, so the drop to 0.000 is caused by that stop alone.
                Flow(0.2f);
                stop();
                Status("Flow", "0.000");
            }
        }

        [Fact]
        public void WetPrimeRefusesNoSolventThenPrimesTheChosenLine()
        {
            bool refused = false;
            Flow(0);
            Answer("Prime Solvents", f =>
            {
                CheckBox[] pumps = Descendants(f).OfType<CheckBox>().ToArray();
                foreach (CheckBox pump in pumps)
                    pump.Checked = false;
                // With every line unchecked, OK raises a second Prime Solvents form, answered with
                // OK, and the first form stays visible.
                Answer("Prime Solvents", message => Press(message, "OK"));
                Press(f, "OK");
                refused = f.Visible;
                pumps[0].Checked = true;
                // Checks the first line and sets the first combo box to index 1, so line A primes
                // solvent "2" while Function reads priming.
                Descendants(f).OfType<ComboBox>().First().SelectedIndex = 1;
                Press(f, "OK");
            });
            Command(Host.TopForm(), "Control", "Prime Solvents...").PerformClick();
            Assert.True(refused);
            Assert.Equal("2", Status("Function", Ics("tFunction", "FunctionPriming_1002"))["SolventSelectA"].InnerText);
            Host.Pump.StopPump();
            // Stopping the pump also ends priming.
            Status("Function", Ics("tFunction", "FunctionNone_1000"));
        }

        [Fact]
        public void PrimeSealWashTurnsOnAndOffWithItsCheckMark()
        {
            BinarySolventManagerTopForm top = Host.TopForm();
            Answer("Prime Seal Wash", f => Press(f, "Yes"));
            Command(top, "Control", "Prime Seal Wash").PerformClick();
            Status("SealWashState", Ics("tSealWashState", "SealWashStatePriming_3"));
            // Also waits for the menu's check mark and for the priming text in the remote pump's
            // status XML.
            Host.WaitFor(() => Command(top, "Control", "Prime Seal Wash").Checked
                && BSMGlobals.RemoteBSM(Host.PumpId).PumpStatusXml.Contains(Ics("tSealWashState", "SealWashStatePriming_3")));

            Command(top, "Control", "Prime Seal Wash").PerformClick();
            // A second click ends priming with seal wash left on, not off, and clears the check
            // mark.
            Status("SealWashState", Ics("tSealWashState", "SealWashStateOn_2"));
            Host.WaitFor(() => !Command(top, "Control", "Prime Seal Wash").Checked);
        }

        [Fact]
        public void ResetPumpAndResetNVRamInServiceMode()
        {
            BinarySolventManagerTopForm top = Host.TopForm();
            Flow(0.2f);
            Command(top, "Control", "Reset BSM").PerformClick();
            Status("Flow", "0.000");

            // The threshold is moved away from 1000 so that the NVRAM reset has a visible effect.
            Host.Pump.SetLitersPumpedThreshold(500);
            Status("LitersPumpedThreshold", "500.000");
            Assert.False(Command(top, "Troubleshoot", "Reset NVRAM...").Visible);
            // The Reset NVRAM command is hidden outside service mode; the finally block restores
            // the mode even if an assertion fails.
            Globals.isServiceMode = true;
            try
            {
                // Two answers: Yes for the question, then OK for the notice that follows it.
                Answer("Reset NVRAM", f => Press(f, "Yes"));
                Answer("Reset NVRAM", f => Press(f, "OK"));
                MenuCommand reset = Command(top, "Troubleshoot", "Reset NVRAM...");
                Assert.True(reset.Visible);
                reset.PerformClick();
            }
            finally
            {
                Globals.isServiceMode = false;
            }
            // After the reset the threshold reads 1000.000 again.
            Status("LitersPumpedThreshold", "1000.000");
        }

        [Fact]
        public void SchematicToolBarTakesAndReleasesExclusiveControl()
        {
            CoreBSMSchematicForm schematic = Schematic();
            // The same tool bar button takes control and, when pressed again, releases it after
            // the Return Control prompt is answered.
            Press(schematic.ToolBar, "Control");
            Status("IsExclusive", "true");
            Answer("Return Control", f => Press(f, "OK"));
            Press(schematic.ToolBar, "Control");
            Status("IsExclusive", "false");
        }

        [Fact]
        public void ModuleInformationShowsAndSetsTheSerialNumber()
        {
            string shown = null;
            Answer("BSM Module Information", f =>
            {
                TextBox serial = Descendants(f).OfType<TextBox>().Single();
                shown = serial.Text;
                serial.Text = "T101";
                Press(f, "OK");
            });
            Command(Host.TopForm(), "Configure", "Module Information...").PerformClick();
            // The form shows the pump's current serial, T100; the original serial is restored at
            // the end of the test.
            Assert.Equal("T100", shown);
            Host.WaitFor(() => Host.Pump.PumpConfig.Contains("<SerialNumber>T101</SerialNumber>"));
            Host.Pump.SetSerialNumber("T100");
        }

        [Fact]
        public void PumpedVolumeCounterSetsItsThresholdAndResetsTheVolume()
        {
            PMIUserControl counter = (PMIUserControl)Host.FormManager.CounterControls[0];
            Answer("Pumped Volume Threshold", f => { Descendants(f).OfType<NumericUpDown>().Single().Value = 500; Press(f, "OK"); });
            Click(Descendants(counter).OfType<MaintenanceCounterControl>().Single());
            Status("LitersPumpedThreshold", "500.000");
            // UpdateControl is called on each poll so that the counter's Threshold is read again
            // from the pump.
            Host.WaitFor(() => { counter.UpdateControl(); return counter.Threshold == 500; });
            Host.Pump.SetLitersPumpedThreshold(1000);

            // A nonzero volume makes the reset to 0.000 observable.
            Host.Pump.SetLitersPumped(2);
            Status("LitersPumped", "2.000");
            Answer("Reset Pumped Volume", f => Press(f, "Yes"));
            Command(Host.TopForm(), "Maintain", "Reset Pumped Volume...").PerformClick();
            Status("LitersPumped", "0.000");
        }
    }
}
