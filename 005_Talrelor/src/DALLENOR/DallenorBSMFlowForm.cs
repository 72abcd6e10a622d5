using System;
using System.Runtime.InteropServices;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The automated system's set-flow dialog: the ACQUITY flow form, whose panel carries the
    /// flow ramp and pressure limit that the automated system sends with the flow.
    /// </summary>
    [ComVisible(false)]
    public class DallenorBSMFlowForm : AcquityBSMFlowForm
    {
        public DallenorBSMFlowForm(IRemoteBSM iRemote)
            : base(iRemote)
        {
            try
            {
                // The top form opens this dialog without setting Nano, so the pump decides the
                // flow units and limit; ShowSetFlow callers may still set it afterwards.
                if (iRemote != null)
                    Nano = iRemote.IsNanoPump;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }
    }
}
