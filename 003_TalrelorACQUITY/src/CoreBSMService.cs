/*
 * Publishes SOAP document-style web methods that reset the instrument, set flow parameters, prime
 * the pump or seal wash, and stop the pump. Each method casts the inherited BaseInstrCom to
 * CoreBSMCom and forwards its arguments unchanged. A derived class must therefore return a
 * CoreBSMCom from BaseInstrCom, or every call fails with an invalid cast.
 */
using System.Web.Services;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Abstract base class for BSM Web Services.
    /// </summary>
    public abstract class CoreBSMService : InstrWebControl
    {
        #region CommandMethods
        [WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethod]
        public void ResetInstrument(string systemname)
        {
            ((CoreBSMCom)(this.BaseInstrCom)).ResetInstrument(systemname);
        }

        /// <summary>
        /// No range check is made here on flow rate, compositions or solvent selections; the values
        /// go to the remote object as given.
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethod]
        public void SetFlowParameters(string systemname, float flowRate, float compositionA, float compositionB, int solventA, int solventB)
        {
            ((CoreBSMCom)(this.BaseInstrCom)).SetFlowParameters(systemname, flowRate, compositionA, compositionB, solventA, solventB);
        }

        [WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethod]
        public void PrimePump(string systemname, float duration, int SelectionA, int SelectionB)
        {
            ((CoreBSMCom)(this.BaseInstrCom)).PrimePump(systemname, duration, SelectionA, SelectionB);
        }
        
        [WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethod]
        public void PrimeSealWash(string systemname)
        {
            ((CoreBSMCom)(this.BaseInstrCom)).PrimeSealWash(systemname);
        }
        
        [WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethod]
        public void StopPump(string systemname)
        {
            ((CoreBSMCom)(this.BaseInstrCom)).StopPump(systemname);
        }

        #endregion
    }
}
