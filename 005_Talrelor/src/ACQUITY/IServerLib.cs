/*
 * Exposes the server object and its diagnostics, instrument and detector interfaces as get-only
 * properties, so callers reach them through one object.
 */
using AcquityBSMServerLib;
using INSTRUMENTIFCLib;

namespace Talrelor.ACQUITY
{
  public interface IServerLib
  {
    IBSMDiagnostics IDiag      // Diagnostics interface
    {
      get;
    }

    BSMServerClass  BSMServerClass
    {
      get;
    }
    IInstrument     IInstr
    {
      get;
    }
    IInstrument3    IInstr3
    {
      get;
    }
    IDetector       IDetector
    {
      get;
    }
  }
}
