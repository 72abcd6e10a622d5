/*
 * Returns control status XML for a named system by forwarding to a remoting proxy, which is
 * created on first use and cached per service instance.
 */
using System;
using System.Web.Services;
using Talrelor.ACQUITY;

namespace Talrelor.ACQUITY
{
    public class BSMService : CoreBSMService
    {
        private BSMCom com;

        public BSMService() : base()
        { }

        protected override InstrCom BaseInstrCom
        {
            get
            {
                // Activator.GetObject only builds a proxy and does not connect; a missing server
                // surfaces on the first remote call.
                if (com == null)
                    com = (BSMCom)Activator.GetObject(typeof(BSMCom), "Tcp://localhost:8584/BSMCom");
                return com;
            }
        }

        [WebMethod]
        public string GetControlStatusXml(string systemname)
        {
            return ((BSMCom)(this.BaseInstrCom)).GetControlStatusXml(systemname);
        }
    }
}
