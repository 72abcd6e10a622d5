// Stand-in for the maker's instrument framework, which is not here: the remoting object that the
// web service reaches (it finds the instrument of a system and keeps the page status document of
// the compact console's page), and the log of its commands.
using System;
using System.IO;
using System.Xml;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    public abstract class InstrCom : MarshalByRefObject
    {
        protected readonly XmlDocument XD = new XmlDocument();
        protected readonly XmlElement PageRoot;
        protected readonly XmlElement PageGeneralStatus;
        protected readonly XmlElement PageControlsState;

        // <PageStatus><Page><Name/><GeneralStatus>...</GeneralStatus><ControlsState/></Page></PageStatus>
        public InstrCom()
        {
            PageRoot = (XmlElement)XD.AppendChild(XD.CreateElement("PageStatus")).AppendChild(XD.CreateElement("Page"));
            PageRoot.AppendChild(XD.CreateElement("Name"));
            PageGeneralStatus = (XmlElement)PageRoot.AppendChild(XD.CreateElement("GeneralStatus"));
            foreach (string name in new[] { "Offline", "Exclusive", "Error", "StatusMessage" })
                PageGeneralStatus.AppendChild(XD.CreateElement(name));
            PageControlsState = (XmlElement)PageRoot.AppendChild(XD.CreateElement("ControlsState"));
            XmlInitialization();
        }

        // The file beside the instrument's assembly, PageConfigFilename.pages.xml, that holds the
        // starting values of the page controls, in the page status form.
        protected abstract string PageConfigFilename { get; }

        protected virtual void XmlInitialization()
        {
        }

        // Lives as long as the host publishes it.
        public override object InitializeLifetimeService()
        {
            return null;
        }

        protected IInstrumentBase GetInstrumentInterface(string systemname)
        {
            return Globals.Remote == null ? null : Globals.Remote.GetRemoteInterface(systemname);
        }

        public string GetPageControlDefaultsXml(string systemname, string pagecontrolname)
        {
            XmlDocument doc = new XmlDocument();
            string file = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), PageConfigFilename + ".pages.xml");
            if (File.Exists(file))
                doc.Load(file);
            XmlNode page = doc.SelectSingleNode(string.Format("/PageStatus/Page[Name='{0}']", pagecontrolname));
            if (page == null)
                return string.Format("<PageStatus><Page><Name>{0}</Name><ControlsState /></Page></PageStatus>", pagecontrolname);
            return "<PageStatus>" + page.OuterXml + "</PageStatus>";
        }

        // The compact page's LED state for the instrument's LedState text.
        protected string LEDHelper(string ledState)
        {
            return ledState.ToUpperInvariant();
        }

        protected string LEDHelper(LED.Mode mode)
        {
            return LEDHelper(mode.ToString());
        }
    }

    public class LCCLogging
    {
        public static void LogMessage(string message, string source)
        {
            TraceLog.Write(System.Diagnostics.TraceLevel.Info, message, source);
        }

        public static void LogException(Exception e, string source)
        {
            TraceLog.WriteException(e, source);
        }
    }
}
