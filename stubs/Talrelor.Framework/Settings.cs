// Stand-in for the maker's system settings, which are not here: one XML settings file for the
// whole system, guarded by a lock, holding each instrument's startup and shutdown settings.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;

namespace Talrelor.ACQUITY
{
    public static class AcquitySettings
    {
        static string settingsFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Talrelor", "Settings.xml");

        /// <summary>
        /// The system settings file; an empty one is made where there is none.
        /// </summary>
        public static string SettingsFilePath
        {
            get
            {
                if (!File.Exists(settingsFilePath))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(settingsFilePath));
                    File.WriteAllText(settingsFilePath, "<Settings />");
                }
                return settingsFilePath;
            }
            set { settingsFilePath = value; }
        }

        public static string BinDirectory
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }

    /// <summary>
    /// Holds the system-wide settings lock while it lives.
    /// </summary>
    public class AcquitySettingsLock : IDisposable
    {
        static readonly object sync = new object();

        public AcquitySettingsLock()
        {
            Monitor.Enter(sync);
        }

        public void Dispose()
        {
            Monitor.Exit(sync);
        }
    }

    public static class SysPrepSettings
    {
        public const string SolventsName = "Solvents";
    }

    /// <summary>
    /// Startup or shutdown settings of one instrument configuration, kept in the settings file
    /// under Settings/Instrument[@id=ConfigName]/Startup (or Shutdown, StartupAMT, ShutdownAMT).
    /// </summary>
    public abstract class SysStartupSettings2
    {
        protected readonly bool isAMT;
        protected readonly bool isShutdown;

        protected SysStartupSettings2(bool isAMT, bool isShutdown)
        {
            this.isAMT = isAMT;
            this.isShutdown = isShutdown;
        }

        public abstract void SetDefaults();
        public abstract void SetNanoDefaults();
        public abstract void Set(string xml);
        public abstract string ConfigName { get; }
        public abstract string Restore();
        public abstract string Store();

        string SectionPath
        {
            get
            {
                return string.Format("/Settings/Instrument[@id='{0}']/{1}{2}", ConfigName,
                    isShutdown ? "Shutdown" : "Startup", isAMT ? "AMT" : "");
            }
        }

        string Get(XmlDocument doc, string name)
        {
            XmlNode node = doc.SelectSingleNode(SectionPath + "/" + name);
            return node == null ? null : node.InnerText;
        }

        void Put(XmlDocument doc, string name, string text)
        {
            string sectionName = (isShutdown ? "Shutdown" : "Startup") + (isAMT ? "AMT" : "");
            XmlElement instrument = (XmlElement)doc.SelectSingleNode(string.Format("/Settings/Instrument[@id='{0}']", ConfigName));
            if (instrument == null)
            {
                instrument = doc.CreateElement("Instrument");
                instrument.SetAttribute("id", ConfigName);
                doc.DocumentElement.AppendChild(instrument);
            }
            XmlElement section = instrument[sectionName] ?? (XmlElement)instrument.AppendChild(doc.CreateElement(sectionName));
            XmlElement element = section[name] ?? (XmlElement)section.AppendChild(doc.CreateElement(name));
            element.InnerText = text;
        }

        protected bool GetBoolean(XmlDocument doc, string name, bool defaultValue)
        {
            string s = Get(doc, name);
            return s == "true" || (s != "false" && defaultValue);
        }

        protected float GetFloat(XmlDocument doc, string name, float defaultValue)
        {
            float value;
            return float.TryParse(Get(doc, name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        protected int GetInt(XmlDocument doc, string name, int defaultValue)
        {
            int value;
            return int.TryParse(Get(doc, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        protected void StoreBoolean(XmlDocument doc, string name, bool value)
        {
            Put(doc, name, value ? "true" : "false");
        }

        protected void StoreFloat(XmlDocument doc, string name, float value, int precision)
        {
            Put(doc, name, value.ToString("F" + precision, CultureInfo.InvariantCulture));
        }

        protected void StoreInt(XmlDocument doc, string name, int value)
        {
            Put(doc, name, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
