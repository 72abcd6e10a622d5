/*
 * Wraps a single BSM server instance that is created along with this object. Every property
 * returns that same instance. The three instrument-interface views use "as" casts, so each returns
 * null when the server does not implement that interface.
 */
using Talrelor.ACQUITY;

namespace Talrelor.ACQUITY
{
    public class ServerLibClass : IServerLib
    {
        public const string GUID_CONTROL_PANEL = "1A603D43-C7BB-4bb4-9B83-44C290F998BC";

        public AcquityBSMServerLib.IBSMDiagnostics IDiag
        {
            get { return serverClass; }
        }

        public AcquityBSMServerLib.BSMServerClass BSMServerClass
        {
            get { return serverClass; }
        }

        public INSTRUMENTIFCLib.IInstrument IInstr
        {
            get { return serverClass as INSTRUMENTIFCLib.IInstrument; }
        }

        public INSTRUMENTIFCLib.IInstrument3 IInstr3
        {
            get { return serverClass as INSTRUMENTIFCLib.IInstrument3; }
        }

        public INSTRUMENTIFCLib.IDetector IDetector
        {
            get { return serverClass as INSTRUMENTIFCLib.IDetector; }
        }

        /// <summary>
        /// Shared by all five views, so a state change made through one view is visible through the
        /// others.
        /// </summary>
        protected AcquityBSMServerLib.BSMServerClass serverClass = new AcquityBSMServerLib.BSMServerClass();
    }
}
