using System;
using System.Windows.Forms;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// top level form for BSM in AMT
    /// displays various performance indicators
    /// </summary>
    public class DallenorBSMTopForm : BinarySolventManagerTopForm
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="iRemote"></param>
        public DallenorBSMTopForm(IRemoteBSM iRemote)
            : base(iRemote)
        {
        }

        /// <summary>
        /// called from base class to set flow
        /// </summary>
        protected override void SetFlow(object sender, EventArgs e)
        {
            if (iRemoteBSM != null)
            {
                BSMFlowForm.Input input = BSMFlowForm.Input.Flow;
                // The first matching control wins. A sender that matches none keeps Flow as the
                // input.
                if (sender.Equals(pct2Box)) input = BSMFlowForm.Input.PercentB;
                else if (sender.Equals(pct1Box)) input = BSMFlowForm.Input.PercentA;
                else if (sender.Equals(solvent1)) input = BSMFlowForm.Input.SolventA;
                else if (sender.Equals(solvent2)) input = BSMFlowForm.Input.SolventB;
                else if (sender.Equals(flowBox)) input = BSMFlowForm.Input.Flow;

                // This requires the form manager registered for this instrument type to be a
                // DallenorBSMFormManagerAMT. Otherwise mgr is null and the next line throws.
                DallenorBSMFormManagerAMT mgr = Globals.GetFormManager(Identity.Info().InstrumentType) as DallenorBSMFormManagerAMT;
                // FlowForm builds a new dialog each time, so every click opens a fresh form.
                DallenorBSMFlowForm flowForm = mgr.FlowForm as DallenorBSMFlowForm;
                flowForm.ShowSetFlow(input);
            }
        }
    }
}
