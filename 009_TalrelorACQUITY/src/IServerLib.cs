/*
 * Gives callers one instrument server object seen through five typed views, from diagnostics to
 * the detector interface.
 */
namespace Talrelor.ACQUITY
{
    public interface IServerLib
    {
        AcquityBSMServerLib.IBSMDiagnostics IDiag { get; }
        AcquityBSMServerLib.BSMServerClass BSMServerClass { get; }
        INSTRUMENTIFCLib.IInstrument IInstr { get; }
        INSTRUMENTIFCLib.IInstrument3 IInstr3 { get; }
        INSTRUMENTIFCLib.IDetector IDetector { get; }
    }
}
