// Stand-in for the maker's instrument framework, which is not here: the identity of a plug-in
// assembly, read from the Identity.xml that the assembly embeds.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Talrelor.ACQUITY
{
    public class IdentityInfo
    {
        readonly XmlElement root;

        public IdentityInfo(Assembly assembly)
        {
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("Identity.xml"));
            if (name == null)
                throw new InvalidOperationException(assembly.GetName().Name + " embeds no Identity.xml");
            XmlDocument doc = new XmlDocument();
            using (Stream s = assembly.GetManifestResourceStream(name))
                doc.Load(s);
            root = doc.DocumentElement;
        }

        string Value(string name)
        {
            XmlElement e = root[name];
            return e == null ? "" : e.InnerText;
        }

        public string InstrumentType { get { return Value("InstrumentType"); } }
        public string FilenameRoot { get { return Value("FilenameRoot"); } }
        public string ProductRoot { get { return Value("ProductRoot"); } }
        public string Family { get { return Value("Family"); } }
        public string CoreResources { get { return Value("CoreResources"); } }
        public string Resources { get { return Value("Resources"); } }
        public string EditorExtName { get { return Value("EditorExtName"); } }
        public string HelpFile { get { return Value("HelpFile"); } }
        public string HelpSubFile { get { return Value("HelpSubFile"); } }
        public string HelpFileAlarmPage { get { return Value("HelpFileAlarmPage"); } }
        public string HelpSubFileAlarmPage { get { return Value("HelpSubFileAlarmPage"); } }

        public string RootElement(string name)
        {
            return Value("RootElementPrefix") + name;
        }

        public string HelpKeyword(string topic)
        {
            return HelpSubFile + ".chm::/" + topic;
        }

        public string GetCustomString(string name)
        {
            XmlNode node = root.SelectSingleNode("Custom[@name='" + name + "']");
            return node == null ? null : node.InnerText;
        }

        public bool GetCustomBool(string name)
        {
            return GetCustomString(name) == "true";
        }

        public float GetCustomFloat(string name)
        {
            string s = GetCustomString(name);
            return s == null ? 0f : float.Parse(s, CultureInfo.InvariantCulture);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InitializeResourcesAttribute : Attribute
    {
    }
}
