/*
 * Wraps a single BSM server object and exposes it through several typed views: the concrete class,
 * its diagnostics interface, and the instrument and detector interfaces. Every property hands back
 * that one field, so callers sharing a ServerLibClass share one server object.
 */
using Talrelor.ACQUITY;
using INSTRUMENTIFCLib;
using System.Windows.Forms;
using AcquityBSMServerLib;

namespace Talrelor.ACQUITY
{
    public interface IServerLib
    {
        IBSMDiagnostics IDiag { get;}
        BSMServerClass  BSMServerClass { get;}
        IInstrument IInstr { get;}
        IInstrument3 IInstr3 { get;}
        IDetector IDetector { get;}        
    }

    /// <summary>
    /// Implements the IServerLib interface.  
    /// </summary>
    public class ServerLibClass:IServerLib
    {
        public const string GUID_CONTROL_PANEL = "1A603D43-C7BB-4bb4-9B83-44C290F998BC";
       
        /// <summary>
        /// Created along with the wrapper, so each ServerLibClass owns a separate server object
        /// that all properties below return or cast.
        /// </summary>
        protected BSMServerClass serverClass = new BSMServerClass();

        /// <summary>
        /// Implements IBsmDiagnostics.
        /// </summary>
        public IBSMDiagnostics IDiag
        {
            get
            {
             return serverClass;
            }
        }

        public BSMServerClass BSMServerClass
        {
            get
            {
                return serverClass;
            }
        }

        public IInstrument IInstr
        {
            get
            {
                // The as cast yields null instead of throwing when the object lacks this
                // interface, so callers of IInstr, IInstr3 and IDetector must check for null.
                return serverClass as IInstrument;
            }
        }

	    public IInstrument3 IInstr3
        {
            get
            {
                return serverClass as IInstrument3;
            }
        }

        public IDetector IDetector
        {
            get
            {
                return serverClass as IDetector;
            }
        }
    }
}
