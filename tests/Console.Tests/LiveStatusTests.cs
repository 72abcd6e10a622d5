/*
 * Checks that the status the shared pump reports reaches what the host shows: the top form, the
 * schematic page, the system view's status control and litres counter, and a large status control
 * built directly on the pump. The first test sets a flow and waits for the pump's status XML to
 * report it. It then waits for each view to render the same text. Its finally block stops the flow
 * and waits for a reported flow of 0.000, so later tests start from a stopped pump. The second
 * test starts a prime and checks that the state line names it and then empties.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace BSM.ConsoleTests
{
    /// <summary>What the pump reports reaches the pages and controls the host shows.</summary>
    public class LiveStatusTests
    {
        /// <summary>
        /// Searches the whole control tree (the true argument) and requires exactly one match, so a
        /// missing or duplicated label name fails the test rather than reading the wrong control.
        /// </summary>
        static ConsoleLabel Label(Control parent, string name)
        {
            return (ConsoleLabel)parent.Controls.Find(name, true).Single();
        }

        static T Find<T>(Control parent) where T : Control
        {
            // Depth-first: a direct child of type T wins over anything deeper. The recursion
            // yields null for branches without a match, and FirstOrDefault skips those nulls, so
            // the result is null only when the whole tree has no T.
            return parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().Select(Find<T>)).FirstOrDefault(c => c != null);
        }

        [Fact]
        public void FlowAndCompositionReachTopFormSchematicStatusControlsAndCounter()
        {
            BinarySolventManagerTopForm top = Host.TopForm();
            Host.Pump.SetFlow(1.25f, 40, 60, Solvents.Solvent2, Solvents.Solvent1);
            try
            {
                // The status element is kept so the counter check below compares against the same
                // reported values; a flow of 1.25 is expected as three decimals, "1.250".
                XmlElement status = Host.WaitForStatus(s => s["Flow"].InnerText == "1.250");
                // pct2Box shows composition B, which is 60 in the SetFlow call and is expected
                // with one decimal.
                Host.WaitFor(() => Label(top, "flowBox").Text == "1.250" && Label(top, "pct2Box").Text == "60.0");
                Assert.False(Label(top, "flowBox").Offline);

                // Opens the page named by the first child of the top form's navigator node;
                // afterwards exactly one schematic form must be among the MDI children.
                Host.FormManager.ShowForm(Host.Window.Navigator.Nodes.Cast<TreeNode>().Single(n => n.Name == Host.FormManager.TopFormNodeName).Nodes[0].Text);
                CoreBSMSchematicForm schematic = Host.Window.MdiChildren.OfType<CoreBSMSchematicForm>().Single();
                // StartsWith allows text after the flow value; solventSelectA reads A2 because
                // Solvents.Solvent2 was passed for channel A.
                Host.WaitFor(() => Label(schematic, "flowRateSystem").Text.StartsWith("1.250") && Label(schematic, "solventSelectA").Text == "A2");

                // The system view, from the top form's tool button: the host keeps its status
                // control and counter and updates them on its timer.
                Host.TopForm().toolbar.Controls.OfType<Button>().Single(b => b.Text == "System").PerformClick();
                Control system = Host.Window.ActiveMdiChild;
                BSMStatusControl small = Find<BSMStatusControl>(system);
                Host.WaitFor(() => Label(small, "flowBox").Text == "1.250" && !Label(small, "flowBox").Offline);
                BSMLitersPumpedCounterControl counter = Find<BSMLitersPumpedCounterControl>(system);
                // The counter's threshold, formatted to three decimals, must equal the threshold
                // text in the status captured above, for example 1000 becomes "1000.000".
                Host.WaitFor(() => counter.Threshold.ToString("F3") == status["LitersPumpedThreshold"].InnerText);

                // The large status control, as the form manager makes it for another identity.
                using (Form form = new Form())
                {
                    BSMStatusControlLarge large = new BSMStatusControlLarge((IRemoteBSM)Host.Pump);
                    form.Controls.Add(large);
                    form.Show();
                    // The condition calls UpdateControl on every check, so the control is
                    // refreshed while the wait runs.
                    Host.WaitFor(() => { large.UpdateControl(); return Label(large, "pct2Box").Text == "60.0"; });
                }
            }
            finally
            {
                // This runs even when an assertion fails, so the pump is never left flowing for
                // the next test.
                Host.Pump.StopFlow();
                Host.WaitForStatus(s => s["Flow"].InnerText == "0.000");
            }
        }

        [Fact]
        public void StateLineShowsTheRunningFunctionAndClearsWhenIdle()
        {
            BinarySolventManagerTopForm top = Host.TopForm();
            Host.Pump.PrimePump(0.05f, Solvents.NoPrime, Solvents.NoPrime);
            XmlElement status = Host.WaitForStatus(s => s["Function"].InnerText == "Priming");
            // The state line joins "Priming: " with the status's FunctionTextID text.
            Host.WaitFor(() => Label(top, "stateText").Text == "Priming: " + status["FunctionTextID"].InnerText);
            // First waits for the pump to leave the priming function, and only then expects the
            // state line to be empty.
            Host.WaitForStatus(s => s["Function"].InnerText != "Priming");
            Host.WaitFor(() => Label(top, "stateText").Text == "");
        }
    }
}
