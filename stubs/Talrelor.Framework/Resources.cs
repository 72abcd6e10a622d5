// Stand-in for the maker's instrument framework, which is not here: string resources and the
// instrument control server's enumeration texts. The texts of an instrument are read from the
// file <FilenameRoot>.ics.xml beside the framework assembly, which the instrument ships.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Xml;

namespace Talrelor.ACQUITY
{
    public class AcquityResources
    {
        static readonly Dictionary<string, XmlDocument> enumerations = new Dictionary<string, XmlDocument>();

        public static NumberFormatInfo NumericFormat
        {
            get { return NumberFormatInfo.InvariantInfo; }
        }

        public static NumberFormatInfo numericFormat
        {
            get { return NumericFormat; }
        }

        // The culture the console formats in: the system setting Console/Culture, or the
        // current one.
        public static string Culture
        {
            get { return AutomationSettings.LoadSystemSetting("Console", "Culture") ?? CultureInfo.CurrentCulture.Name; }
        }

        public static void SetCulture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(Culture);
        }

        public static string NeutralCulture
        {
            get { return "en"; }
        }

        public static ResourceManager Initialize(string name, Assembly assembly)
        {
            return new ResourceManager(name, assembly);
        }

        public static string GetString(string resourceName, string name, Assembly assembly, ref ResourceManager rm)
        {
            if (rm == null)
                rm = Initialize(name, assembly);
            return rm.GetString(resourceName);
        }

        public static string GetString(string resourceName, ResourceManager rm)
        {
            return rm.GetString(resourceName);
        }

        public static void AddICSResources(string instrumentType, string filenameRoot, string coreResources, string resources)
        {
            Enumerations(filenameRoot);
        }

        static XmlDocument Enumerations(string filenameRoot)
        {
            lock (enumerations)
            {
                XmlDocument doc;
                if (!enumerations.TryGetValue(filenameRoot, out doc))
                {
                    string dir = Path.GetDirectoryName(new Uri(typeof(AcquityResources).Assembly.CodeBase).LocalPath);
                    string file = Path.Combine(dir, filenameRoot + ".ics.xml");
                    doc = new XmlDocument();
                    if (File.Exists(file))
                        doc.Load(file);
                    enumerations[filenameRoot] = doc;
                }
                return doc;
            }
        }

        /// <summary>
        /// The text the instrument control server uses for value id of enumeration typeName, or
        /// null when the instrument defines no such value.
        /// </summary>
        public static string GetICSEnumeration(string filenameRoot, string typeName, string id)
        {
            XmlNode node = Enumerations(filenameRoot).SelectSingleNode(
                string.Format("/Enumerations/Enumeration[@name='{0}']/Value[@id='{1}']", typeName, id));
            return node == null ? null : node.InnerText;
        }
    }
}
