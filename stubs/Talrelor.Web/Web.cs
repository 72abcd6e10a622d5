// Stand-in for the maker's web framework, which is not here: the base of an instrument's web
// service, which passes the page's calls to the instrument's remoting object in the console, and
// the base of the compact console's SOAP client for it.
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Talrelor.ACQUITY
{
    public abstract class InstrWebControl : WebService
    {
        protected abstract InstrCom BaseInstrCom { get; }

        [WebMethod]
        public string GetPageControlDefaultsXml(string systemname, string pagecontrolname)
        {
            return BaseInstrCom.GetPageControlDefaultsXml(systemname, pagecontrolname);
        }
    }

    public class BaseWebService : SoapHttpClientProtocol
    {
    }
}
