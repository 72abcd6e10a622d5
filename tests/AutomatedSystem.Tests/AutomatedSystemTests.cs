/*
 * Drives the console's system view and checks that it follows the pump. The flow diagram test sets
 * three pump flows and waits for the matching pattern of flowing paths. It then clicks the
 * diagram's second label by invoking Control's protected mouse handlers and catches the form this
 * opens with an Application.Idle hook. The other two tests check the default final flow that the
 * startup flow dialog reports when given no settings, and the bottle labels after a flow change.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Xunit;
using BSM.ConsoleTests;

namespace BSM.AutomatedSystemTests
{
    public class AutomatedSystemTests
    {
        /// <summary>Which of the flow paths A1, A2, B1, B2 the diagram shows flowing.</summary>
        static string Flowing(AMTFlowModule diagram)
        {
            // One character per path, from its first segment's Flowing flag, in the order A1, A2,
            // B1, B2, so "0110" means A2 and B1 flow.
            return string.Concat(diagram.FlowPaths.Take(4).Select(p => p[0].Flowing ? "1" : "0"));
        }

        [Fact]
        public void FlowDiagramFollowsThePumpAndItsFlowLabelOpensSetFlow()
        {
            AMTFlowView view = Host.SystemView<AMTFlowView>();
            AMTFlowModule diagram = (AMTFlowModule)view.Document;
            Host.Pump.SetFlow(1f, 40f, 60f, Solvents.Solvent2, Solvents.Solvent1);
            // A at 40% on solvent 2 and B at 60% on solvent 1 light A2 and B1.
            Host.WaitFor(() => Flowing(diagram) == "0110");
            Host.Pump.SetFlow(1f, 0f, 100f, Solvents.Solvent1, Solvents.Solvent2);
            // A at 0% lights no A path even with solvent 1 selected, so only B2 flows.
            Host.WaitFor(() => Flowing(diagram) == "0001");
            Host.Pump.StopPump();
            Host.WaitFor(() => Flowing(diagram) == "0000");

            Form dialog = null;
            EventHandler idle = null;
            // Runs on idle while the click is being handled; it unhooks itself once it finds the
            // visible flow form, so later idle passes leave other forms alone, and setting Cancel
            // lets the click's handling return.
            idle = delegate
            {
                dialog = Application.OpenForms.OfType<DallenorBSMFlowForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                Application.Idle -= idle;
                dialog.DialogResult = DialogResult.Cancel;
            };
            Application.Idle += idle;
            // The centre of the second label; the handlers are protected, so they are invoked by
            // reflection on the view, mouse-down first and then click.
            RectangleF label = diagram.Labels[1].Bounds;
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, (int)(label.X + label.Width / 2), (int)(label.Y + label.Height / 2), 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseClick" })
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { click });
            Assert.NotNull(dialog);
        }

        [Fact]
        public void StartupFlowDialogWithNoSettingsStartsFromTheDefaults()
        {
            Host.Answer("BSMFlowForm", f => Host.Press(f, "OK"));
            string output;
            ((BSMStatusControl)Host.FormManager.StatusControl).ShowInstDialog("BSMFlowForm", null, out output);
            // With null settings the dialog starts from its defaults, and OK reports the final
            // flow 0.25 in the output XML.
            Assert.Contains("<FinalFlowRate>0.25</FinalFlowRate>", output);
        }

        [Fact]
        public void BottlesNodeShowsTheBottlesLabelledWithThePumpsSolvents()
        {
            BottleInstrumentImage bottles = Host.SystemView<BottleInstrumentImage>();
            Host.Pump.SetFlow(0.5f, 50f, 50f, Solvents.Solvent2, Solvents.Solvent1);
            // A on solvent 2 and B on solvent 1 label the bottles A2 and B1.
            Host.WaitFor(() => bottles.Controls["solventLabel1"].Text == "A2" && bottles.Controls["solventLabel2"].Text == "B1");
            Host.Pump.StopPump();
        }
    }
}
