using System.Runtime.InteropServices;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The automated system's flow control: the equilibration page of its startup utility and the
    /// flow panel of its chemistry template. The automated system sets flow with the ramp rate and
    /// pressure limit as well, so this is the ACQUITY flow control (IFlowControlAMT) as it stands;
    /// Apply, Retrieve and Remote are its own.
    /// </summary>
    [ComVisible(false)]
    public class DallenorBSMFlowControl : AcquityBSMFlowControl
    {
    }
}
