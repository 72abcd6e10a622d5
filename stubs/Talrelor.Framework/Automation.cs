// Stand-in for the maker's automation framework, which is not here. The automation server is a
// server that commands the other instruments: it is not rebuilt, this plain stand-in only keeps
// what it is told. Its licence is never granted.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY.Remote
{
    /// <summary>
    /// Journal entries of the automation server.
    /// </summary>
    public class Journal
    {
        public enum Group { Run, Fault }

        public static string Detail(string[] values)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Params");
            foreach (string v in values)
                root.AppendChild(doc.CreateElement("Param")).InnerText = v;
            return root.OuterXml;
        }
    }

    // An instrument server that stores its startup and shutdown settings and runs its startup.
    public interface IRemoteStartup
    {
        string RestoreSettings(bool isAMT, bool isShutdown);
        void StoreSettings(bool isAMT, bool isShutdown, string xml);
        bool RunStartup(bool isAMT, bool deferSetupMethod);
        bool AdvanceStartup();
        void InterruptStartup();
        StState StartupState { get; }
        int StartupStage { get; }
    }

    public interface IRemoteAMT
    {
        string AutomationStatusXml { get; }
        bool IsAutomationEnabled(AutomationFunction f);
        void OnRunFunction(AutomationFunction f, bool force, string xml);
    }

    public interface IAutomationBase
    {
        AutomationSolvent[] Solvents { get; }
    }
}

namespace Talrelor.ACQUITY
{
    public enum AutomationFunction { RF_Null, RF_Next, RF_Method, RF_Equilibrate, RF_SolventSelectValve, _FLUSH_SSV }

    public enum AutomationRole { eMasterRole }

    public enum AutomationActivity { eSolventPrime }

    public class AutomationColumn
    {
    }

    /// <summary>
    /// One solvent line of an instrument, with a bottle present or not at each valve position.
    /// </summary>
    public class AutomationSolvent
    {
        readonly bool[] present;

        public AutomationSolvent(string label, string instrumentId, int selections)
        {
            Label = label;
            present = new bool[selections];
        }

        public string Label { get; private set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public int Selections { get { return present.Length; } }
        public bool HasSSV { get { return present.Length > 1; } }

        public void SetPresent(int selection, bool isPresent)
        {
            present[selection] = isPresent;
        }

        public bool Present(int selection)
        {
            return present[selection];
        }
    }

    public delegate bool ContinueWorkingDelegate(object state);

    /// <summary>
    /// A worker thread that calls its delegate every SleepMsec until the delegate says stop.
    /// </summary>
    public class AutomationWorkerThread
    {
        readonly ContinueWorkingDelegate continueWorking;

        public AutomationWorkerThread(string name, ContinueWorkingDelegate continueWorking)
        {
            this.continueWorking = continueWorking;
            Worker = new Thread(Run) { Name = name, IsBackground = true };
        }

        public Thread Worker { get; private set; }
        public int MaxRetries { get; set; }
        public int SleepMsec { get; set; }

        public void Start()
        {
            Worker.Start();
        }

        void Run()
        {
            while (continueWorking(null))
                Thread.Sleep(SleepMsec);
        }
    }

    public interface IAutomationServer
    {
        bool Licensed { get; }
        bool Enabled { get; }
        bool IsActive { get; }
        bool IsThreadEnabled { get; }
        bool SimulationMode { get; }
        bool IsShutdownRunning { get; }
        int ColumnPosition { get; }
        bool GetFunctionEnabled(string function);
        bool GetSolventPresent(int index, int selection);
        bool GetColumnPresent(int index);
        string GetColumnId(int index);
        string GetSolvent(string instrument, int index, int position);
        void SetColumnStored(int index, bool stored);
        void ResetShutdownTime();
        void OnRunFunction(string instrument, AutomationFunction f, bool force, string xml);
        void Reset();
    }

    public interface IAutomationServer2 : IAutomationServer
    {
        void SetActivity(AutomationActivity activity, bool on);
        string GetControlPanelMessage(string instrument);
    }

    public interface IAutomationJournal
    {
        void JournalAdd(object sender, string messageId, Journal.Group group, string detail);
        void JournalAdd(string messageId, Journal.Group group, string xml);
    }

    public interface IBroker2
    {
        IAutomationServer GetAutomationServerById(string id);
    }

    public interface IRemoteAutomation
    {
        IAutomationServer AutomationServer { get; }
        void KeepThread(Thread thread);
    }

    /// <summary>
    /// Plain stand-in for the automation server: it is not licensed, runs no functions of its
    /// own, and keeps the column, activity and journal entries it is given.
    /// </summary>
    public class AutomationServer : IAutomationServer2, IAutomationJournal
    {
        readonly Dictionary<int, bool> storedColumns = new Dictionary<int, bool>();
        public readonly List<string> JournalEntries = new List<string>();
        public readonly List<AutomationActivity> Activities = new List<AutomationActivity>();

        public bool Licensed { get { return false; } }
        public bool Enabled { get; set; }
        public bool IsActive { get; set; }
        public bool IsThreadEnabled { get; set; }
        public bool SimulationMode { get; set; }
        public bool IsShutdownRunning { get; set; }
        public int ColumnPosition { get; set; }
        public DateTime ShutdownTimeReset { get; private set; }

        public bool GetFunctionEnabled(string function) { return false; }
        public bool GetSolventPresent(int index, int selection) { return true; }
        public bool GetColumnPresent(int index) { return false; }
        public string GetColumnId(int index) { return null; }
        public string GetSolvent(string instrument, int index, int position) { return AutomationSettings.LoadSystemSetting("Solvents", instrument + "_" + (char)('A' + index) + position); }
        public void SetColumnStored(int index, bool stored) { storedColumns[index] = stored; }
        public void ResetShutdownTime() { ShutdownTimeReset = DateTime.UtcNow; }
        public void OnRunFunction(string instrument, AutomationFunction f, bool force, string xml) { }
        public void Reset() { storedColumns.Clear(); }

        public string GetControlPanelMessage(string instrument) { return null; }

        public void SetActivity(AutomationActivity activity, bool on)
        {
            lock (Activities)
            {
                if (on) Activities.Add(activity); else Activities.Remove(activity);
            }
        }

        public void JournalAdd(object sender, string messageId, Journal.Group group, string detail)
        {
            JournalAdd(messageId, group, detail);
        }

        public void JournalAdd(string messageId, Journal.Group group, string xml)
        {
            lock (JournalEntries) JournalEntries.Add(group + " " + messageId + " " + xml);
        }
    }

    /// <summary>
    /// Plain stand-in for the broker that hands out each instrument's automation server.
    /// </summary>
    public class Broker : IBroker2
    {
        public readonly Dictionary<string, IAutomationServer> Servers = new Dictionary<string, IAutomationServer>();

        public IAutomationServer GetAutomationServerById(string id)
        {
            IAutomationServer server;
            return Servers.TryGetValue(id, out server) ? server : null;
        }
    }

    /// <summary>
    /// Automation settings, read from the system settings file under Settings/System.
    /// </summary>
    public static class AutomationSettings
    {
        public static void StoreSystemSetting(string section, string key, string value)
        {
            using (new AcquitySettingsLock())
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AcquitySettings.SettingsFilePath);
                XmlElement parent = doc.DocumentElement;
                foreach (string name in new[] { "System", section })
                    parent = parent[name] ?? (XmlElement)parent.AppendChild(doc.CreateElement(name));
                XmlElement setting = (XmlElement)parent.SelectSingleNode(string.Format("Setting[@name='{0}']", key));
                if (setting == null)
                {
                    setting = (XmlElement)parent.AppendChild(doc.CreateElement("Setting"));
                    setting.SetAttribute("name", key);
                }
                setting.InnerText = value;
                doc.Save(AcquitySettings.SettingsFilePath);
            }
        }

        public static string LoadSystemSetting(string section, string key)
        {
            using (new AcquitySettingsLock())
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AcquitySettings.SettingsFilePath);
                XmlNode node = doc.SelectSingleNode(string.Format("/Settings/System/{0}/Setting[@name='{1}']", section, key));
                return node == null ? null : node.InnerText;
            }
        }
    }

    public class SolventType
    {
        public string ID { get; set; }
        public string LocalName { get; set; }
    }

    /// <summary>
    /// The solvent catalog, read from the system settings file under Settings/SolventCatalog.
    /// </summary>
    public class SolventCatalog
    {
        readonly List<SolventType> solvents = new List<SolventType>();

        public SolventCatalog()
        {
            Load(false);
        }

        public void Load(bool userOnly)
        {
            solvents.Clear();
            XmlDocument doc = new XmlDocument();
            using (new AcquitySettingsLock())
                doc.Load(AcquitySettings.SettingsFilePath);
            foreach (XmlElement e in doc.SelectNodes("/Settings/SolventCatalog/Solvent"))
                solvents.Add(new SolventType { ID = e.GetAttribute("id"), LocalName = e.GetAttribute("name") });
        }

        public SolventType GetSolventById(string id)
        {
            return solvents.Find(s => s.ID == id);
        }

        public string GetSolventNameById(string id)
        {
            SolventType solvent = GetSolventById(id);
            return solvent == null ? "" : solvent.LocalName;
        }

        public SolventType GetSolventByName(string name, bool userOnly)
        {
            return solvents.Find(s => string.Equals(s.LocalName, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
