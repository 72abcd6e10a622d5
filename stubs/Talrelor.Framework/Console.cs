// Stand-in for the maker's console framework, which is not here: the host's form manager
// interfaces, the console's globals, its tool bars, the status polling thread, the cached
// adapter of a remote instrument, the system the console is connected to, and the startup
// settings helpers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using INSTRUMENTIFCLib;
using Microsoft.Win32;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY.Remote
{
    public interface IPumpBase3
    {
        bool IsFlowing { get; }
        bool IsPrimaryFlow { get; }
        void StopFlow();
        IMobilePhase InitialFlowFromMethod(string methodXml);
    }

    public interface ILeakDetector
    {
        LeakDetectorState State(int index);
        LeakDetectorConfig Config(int index);
        void EnableConfig(bool enable, int index);
    }

    public interface IRemoteSolventTracking
    {
        void SetSolventTrackingThreshold(int index, float volume);
        void SetSolventTrackingVolume(int index, float volume);
        void SetSolventTrackingVolumeCapacity(int index, float volume);
    }

    public interface IInstrumentInterfaces
    {
        IInstrument2 InstrumentInterface { get; }
        IDetector DetectorInterface { get; }
        IAutoSampler AutosamplerInterface { get; }
    }

    // The startup sequence of an instrument, run by the startup utility.
    public interface IStartup
    {
        StState StartupState { get; }
        int StartupStage { get; set; }
        bool RunStartup();
        bool AdvanceStartup();
        void InterruptStartup();
        void RestoreSettings();
        void StoreSettings();
    }
}

namespace Talrelor.ACQUITY
{
    // The main window of the console, which shows the forms of every form manager.
    public interface IParentForm
    {
        bool FreezePainting { set; }
        void SetFormCaption(string caption);
        void SetSchematicSize();
    }

    // What the console asks of every instrument's form manager. The host keeps its form
    // managers in Globals.TopFormList.
    public interface IFormManager : Globals.FormManager
    {
        void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler);
        void RegisterCallbacks(ConsoleTreeView navigatorTree);
        TreeNode GetSubSystemNavigatorNode(string configuration);
        void LoadForms();
        string TopFormNodeName { get; }
        bool UseLongName { set; }
        void ShowForm(string formName);
        string[] AdditionalForms { get; }
        void SetSystemToolBar(ConsoleToolBar toolBar);
        void SetSystemMenu(MenuControl systemMenu);
        void UpdateSystemGui();
        bool XmlToText(string xmlIn, out string textOut);
        UserControl ControlPanel { get; }
        UserControl StatusControl { get; }
        ICounterControl[] CounterControls { get; }
        IInstrumentBase Instrument { get; }
        InstrumentImage Image { get; }
    }

    public interface IFormManager2
    {
        IParameterControl FlowControl { get; }
        Panel ControlPanelViewPort(int height, int width);
        Form FlowForm { get; }
    }

    public interface IFormManagerEx
    {
        InstrumentImage Image { get; }
        string InstrumentId { get; }
    }

    public interface IStartupFormManager2
    {
        UserControl EquilControl { get; }
        UserControl CharacterizeControl { get; }
        UserControl PrimeControl { get; }
        void LoadSettings();
        void Set(string parameter, string value);
        string Get(string parameter);
        void UpdateData(bool readFromForms);
        bool Validate(out string msg);
        XmlDocument doc { get; }
    }

    // A form manager that also runs the instrument's startup sequence itself.
    public interface IStartupFormManager : IStartupFormManager2, IStartup
    {
        MessageLog Log { get; set; }
        string Settings { get; set; }
    }

    public interface IStartupShutdownFormManager
    {
        IStartupFormManager CompatStartupFormManager { get; }
        UserControl ShutdownControl { get; }
        ArrayList ShutdownOptions { get; set; }
        string PersistStartupSettings(bool toXml, bool isAMT);
        string PersistShutdownSettings(bool toXml, bool isAMT);
        string DefaultStartupSettings();
        string DefaultShutdownSettings();
        bool ShowInConsole { get; set; }
        IStartup Startup { get; }
        MessageLog Log { get; set; }
    }

    public interface IConsoleArguments
    {
        string ConsoleArguments { get; set; }
    }

    public interface ILeakDetectors
    {
        LeakDetectorUserControl[] LeakDetControls { get; }
    }

    public interface ISolventTracking
    {
        SolventTrackingUserControl[] SolventCounterControls { get; }
    }

    public interface IFormManagerAMTPump
    {
        void ShowBSMFlowFormForStartup(string inputXml, out string outputXml);
    }

    public interface IMaintenanceReport
    {
        object DiagnosticData { get; }
        string DetailXml { get; }
    }

    // The tag of an instrument's navigator node.
    public class NavigatorTag
    {
        public readonly IInstrumentBase2 Instrument;
        public readonly bool RenameRoles;

        public NavigatorTag(IInstrumentBase2 instrument, bool renameRoles)
        {
            Instrument = instrument;
            RenameRoles = renameRoles;
        }
    }

    public class ToolButtonEventArgs : EventArgs
    {
        public readonly string InstrumentId;

        public ToolButtonEventArgs(string instrumentId)
        {
            InstrumentId = instrumentId;
        }
    }

    // A click on the flow of the pump that has the given role.
    public class SetFlowEventArgs : EventArgs
    {
        public readonly string RoleID;

        public SetFlowEventArgs(EventArgs e, int focus, string roleID)
        {
            RoleID = roleID;
        }
    }

    // A form's tool bar: one button for each tool, down the right side of the form. A click calls
    // the button's delegate; a button without one raises ToolButtonClick.
    public class ConsoleToolBar : FlowLayoutPanel
    {
        // The forms name the same tool differently: Play, Flow, SetFlow and ToolButtonStart are one
        // button, and so are Stop, Pause, StopFlow and ToolButtonStop.
        public enum ToolButton
        {
            Play, Flow = Play, SetFlow = Play, ToolButtonStart = Play,
            Stop, Pause = Stop, StopFlow = Stop, ToolButtonStop = Stop,
            ReturnHome, ToolButtonReturnHome = ReturnHome,
            TakeExclusive, BSMTips, ToolButtonGreenBallGoLive, ToolButtonRealTime, ToolButtonFull, ToolButtonZoomOut
        }

        public delegate void ToolButtonDelegate(object sender, ToolButtonEventArgs e);

        static readonly string[] captions = { "Flow", "Stop", "Home", "Control", "Tips", "System", "Real time", "Full view", "Zoom out" };

        readonly Dictionary<ToolButton, Button> buttons = new Dictionary<ToolButton, Button>();
        internal readonly Dictionary<ToolButton, Action> clicks = new Dictionary<ToolButton, Action>();

        public event EventHandler ToolButtonClick;

        public ConsoleToolBar(Size formSize, params ToolButton[] toolButtons)
        {
            Size = new Size(72, formSize.Height);
            Font = new Font("Tahoma", 8.25f);
            Dock = DockStyle.Right;
            FlowDirection = FlowDirection.TopDown;
            foreach (ToolButton b in toolButtons)
                AddButton(b);
        }

        public bool Contains(ToolButton button)
        {
            return buttons.ContainsKey(button);
        }

        public void AddButton(ToolButton button)
        {
            AddButton(button, true);
        }

        public void AddButton(ToolButton button, bool enabled)
        {
            if (Contains(button))
                return;
            Button b = new Button { Text = captions[(int)button], Size = new Size(64, 40), Enabled = enabled };
            b.Click += delegate
            {
                Action click;
                if (clicks.TryGetValue(button, out click))
                    click();
                else
                    RaiseToolButtonClick(EventArgs.Empty);
            };
            buttons[button] = b;
            Controls.Add(b);
        }

        internal void RaiseToolButtonClick(EventArgs e)
        {
            EventHandler click = ToolButtonClick;
            if (click != null)
                click(this, e);
        }

        public void SetButtonDelegate(ToolButton button, ToolButtonDelegate handler)
        {
            SetButtonDelegate(button, handler, null);
        }

        public void SetButtonDelegate(ToolButton button, ToolButtonDelegate handler, string instrumentId)
        {
            clicks[button] = delegate { handler(this, new ToolButtonEventArgs(instrumentId)); };
        }

        public void EnableButton(ToolButton button, bool enable)
        {
            Button b;
            if (buttons.TryGetValue(button, out b))
                b.Enabled = enable;
        }

        // Image 0 shows the tool at rest, image 1 shows it on (flowing, in control, updating).
        public void SetButtonImage(ToolButton button, int index)
        {
            Button b;
            if (buttons.TryGetValue(button, out b))
                b.BackColor = index == 0 ? SystemColors.Control : Color.PaleGreen;
        }
    }

    // A tool button delegate for the instrument in one role of the system: it is called while
    // that instrument is on line. (The console's system flow dialog shows the flow control of
    // each pump's form manager.)
    public class RoleDelegate
    {
        readonly ConsoleToolBar.ToolButtonDelegate handler;
        readonly IInstrumentBase2 instrument;

        public RoleDelegate(ConsoleToolBar.ToolButtonDelegate handler, IParameterControl flowControl, IInstrumentBase2 instrument)
        {
            this.handler = handler;
            this.instrument = instrument;
        }

        internal void Invoke(object sender, ToolButtonEventArgs e)
        {
            if (instrument == null || instrument.IsOnLine)
                handler(sender, e);
        }
    }

    // The console's own tool bar across the top of its main window, shared by the form managers
    // of every instrument: a button calls the role delegate of each instrument that set one.
    public class SystemToolBar : ConsoleToolBar
    {
        public SystemToolBar() : base(new Size(0, 48))
        {
            Dock = DockStyle.Top;
            FlowDirection = FlowDirection.LeftToRight;
        }

        public void SetButtonRoleDelegate(ToolButton button, RoleDelegate roleDelegate, string instrumentId)
        {
            Action click;
            clicks.TryGetValue(button, out click);
            clicks[button] = click + delegate { roleDelegate.Invoke(this, new ToolButtonEventArgs(instrumentId)); };
        }
    }

    // Polls for status on a background thread while updates are enabled: RealTimeThreadEvent is
    // raised on that thread to fetch the status, and DisplayStatusDataEvent on the thread of the
    // control the poller belongs to, to show it. The thread ends when the control is disposed.
    public class RealtimeThread
    {
        public delegate void RealTimeThreadHandler(out object statusObject);
        public delegate void DisplayStatusDataHandler(object statusObject);

        public event RealTimeThreadHandler RealTimeThreadEvent;
        public event DisplayStatusDataHandler DisplayStatusDataEvent;

        public int PollingIntervalMs = 500;

        readonly Control owner;
        readonly AutoResetEvent wake = new AutoResetEvent(false);
        volatile bool enabled, oneShot, stopped;

        public RealtimeThread(Control owner)
        {
            this.owner = owner;
            owner.Disposed += delegate { stopped = true; wake.Set(); };
            new Thread(Run) { IsBackground = true, Name = "RealtimeThread " + owner.GetType().Name }.Start();
        }

        public bool EnableUpdates
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (value)
                    wake.Set();
            }
        }

        // Polls once now, whether updates are enabled or not.
        public void OneShotUpdate()
        {
            oneShot = true;
            wake.Set();
        }

        void Run()
        {
            while (true)
            {
                wake.WaitOne(PollingIntervalMs);
                if (stopped)
                    return;
                if (enabled || oneShot)
                {
                    oneShot = false;
                    Poll();
                }
            }
        }

        void Poll()
        {
            RealTimeThreadHandler fetch = RealTimeThreadEvent;
            DisplayStatusDataHandler display = DisplayStatusDataEvent;
            if (fetch == null)
                return;
            try
            {
                object status;
                fetch(out status);
                if (display != null && owner.IsHandleCreated && !owner.IsDisposed)
                    owner.BeginInvoke(display, new object[] { status });
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "RealtimeThread");
            }
        }
    }

    // A property read once from the remote instrument and then kept.
    [AttributeUsage(AttributeTargets.Property)]
    public class SingleUpdateAttribute : Attribute
    {
    }

    // A property read again from the remote instrument on each regular update.
    [AttributeUsage(AttributeTargets.Property)]
    public class RegularUpdateAttribute : Attribute
    {
    }

    // The console's adapter of a remote instrument. A property read through GetValue comes from
    // the remote object once and is then cached; RegularUpdate properties are read again on each
    // regular update. Void commands are queued and sent in order on the adapter's own thread, so
    // the caller does not wait for the instrument. Everything else goes straight to the remote
    // object.
    public abstract class CachedRemoteAdapter2 : MarshalByRefObject
    {
        const int UpdateMilliseconds = 1000;

        IInstrumentBase2 remote;
        string[] regularUpdates;
        readonly Dictionary<string, object> cache = new Dictionary<string, object>();
        readonly Queue<KeyValuePair<MethodInfo, object[]>> calls = new Queue<KeyValuePair<MethodInfo, object[]>>();

        internal void Initialize(IInstrumentBase iRemote)
        {
            OnInitialize(iRemote);
        }

        protected virtual void OnInitialize(IInstrumentBase iRemote)
        {
            remote = (IInstrumentBase2)iRemote;
            regularUpdates = GetType().GetProperties().Where(p => p.IsDefined(typeof(RegularUpdateAttribute), true)).Select(p => p.Name).ToArray();
            new Thread(Run) { IsBackground = true, Name = "CachedRemoteAdapter " + remote.Name }.Start();
        }

        object Read(string property)
        {
            return remote.GetType().GetProperty(property).GetValue(remote, null);
        }

        // The cached value of the calling property.
        protected T GetValue<T>([CallerMemberName] string property = null)
        {
            object value;
            lock (cache)
            {
                if (!cache.TryGetValue(property, out value))
                    cache[property] = value = Read(property);
            }
            return (T)value;
        }

        // Queues a call of the remote object's method of the same name and parameters as the
        // calling method.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void TriggerMethodCall(params object[] args)
        {
            MethodBase caller = new StackFrame(1).GetMethod();
            Type[] types = caller.GetParameters().Select(p => p.ParameterType).ToArray();
            Queue(remote.GetType().GetMethod(caller.Name, types), args);
        }

        // Queues setting the calling property on the remote object; the cached value stays until
        // the next update.
        protected void TriggerPropertySet(object value, [CallerMemberName] string property = null)
        {
            Queue(remote.GetType().GetProperty(property).GetSetMethod(), new[] { value });
        }

        void Queue(MethodInfo method, object[] args)
        {
            if (method == null)
                throw new MissingMethodException(remote.GetType().Name, "(the calling member)");
            lock (calls)
            {
                calls.Enqueue(new KeyValuePair<MethodInfo, object[]>(method, args));
                Monitor.Pulse(calls);
            }
        }

        void Run()
        {
            while (true)
            {
                KeyValuePair<MethodInfo, object[]> call = default(KeyValuePair<MethodInfo, object[]>);
                lock (calls)
                {
                    if (calls.Count == 0)
                        Monitor.Wait(calls, UpdateMilliseconds);
                    if (calls.Count > 0)
                        call = calls.Dequeue();
                }
                if (call.Key == null)
                    Update();
                else
                {
                    try { call.Key.Invoke(remote, call.Value); }
                    catch (Exception e) { TraceLog.WriteException(e, "CachedRemoteAdapter2." + call.Key.Name); }
                }
            }
        }

        void Update()
        {
            string[] cached;
            lock (cache)
                cached = regularUpdates.Where(cache.ContainsKey).ToArray();
            foreach (string property in cached)
            {
                try
                {
                    object value = Read(property);
                    lock (cache)
                        cache[property] = value;
                }
                catch (Exception)
                {
                    // The instrument cannot give this value now (off line, no status yet): the
                    // last one is kept.
                }
            }
        }

        public string Name { get { return remote.Name; } }
        public string StatusXml { get { return remote.StatusXml; } }
        public string ConfigurationXml { get { return remote.ConfigurationXml; } }
        public bool IsOnLine { get { return remote.IsOnLine; } }
        public bool IsExclusive { get { return remote.IsExclusive; } }
        public bool IsAvailable { get { return remote.IsAvailable; } }
        public bool IsIdle { get { return remote.IsIdle; } }
        public bool DoCommand(string commandXml) { return remote.DoCommand(commandXml); }
        public void ResetInstrument() { remote.ResetInstrument(); }
        public void RequestExclusive(out sbyte granted) { remote.RequestExclusive(out granted); }
        public void ReleaseExclusive() { remote.ReleaseExclusive(); }
        public string ProductName { get { return remote.ProductName; } set { remote.ProductName = value; } }
        public string RoleID { get { return remote.RoleID; } }
        public string RoleName { get { return remote.RoleName; } set { remote.RoleName = value; } }
        public string RoleRoot { get { return remote.RoleRoot; } }
        public int RoleIndex { get { return remote.RoleIndex; } }
        public int RoleCount { get { return remote.RoleCount; } }
        public string SerialNumber { get { return remote.SerialNumber; } }
    }

    // Status of one instrument that the console keeps for its plug-in, read from the remote
    // object at most twice a second. The console makes one for each instrument, of the plug-in's
    // own subclass, found among the loaded assemblies.
    public class InstrumentGlobals<T> where T : class, IInstrumentBase
    {
        static readonly Dictionary<string, InstrumentGlobals<T>> instances = new Dictionary<string, InstrumentGlobals<T>>();
        static Type instanceType;

        readonly T remote;
        DateTime updated = DateTime.MinValue;
        bool isOnline, isExclusive;
        string statusXml;

        public InstrumentGlobals(T iremote)
        {
            remote = iremote;
        }

        protected virtual void updateAdditionalRemotingCalls(string configID)
        {
        }

        public static T RemoteInterface(string configID)
        {
            return Globals.Remote == null ? null : Globals.Remote.GetRemoteInterface(configID) as T;
        }

        public static InstrumentGlobals<T> GetInstance(string configID)
        {
            if (string.IsNullOrEmpty(configID))
                return null;
            InstrumentGlobals<T> instance;
            lock (instances)
            {
                if (!instances.TryGetValue(configID, out instance))
                {
                    T remote = RemoteInterface(configID);
                    if (remote == null)
                        return null;
                    instances[configID] = instance = (InstrumentGlobals<T>)Activator.CreateInstance(InstanceType, remote);
                }
            }
            instance.Update(configID);
            return instance;
        }

        static Type InstanceType
        {
            get
            {
                if (instanceType == null)
                {
                    string framework = typeof(InstrumentGlobals<T>).Assembly.GetName().Name;
                    instanceType = AppDomain.CurrentDomain.GetAssemblies()
                        .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == framework))
                        .SelectMany(a => a.GetTypes())
                        .FirstOrDefault(t => !t.IsAbstract && t.IsSubclassOf(typeof(InstrumentGlobals<T>))) ?? typeof(InstrumentGlobals<T>);
                }
                return instanceType;
            }
        }

        void Update(string configID)
        {
            lock (this)
            {
                if ((DateTime.UtcNow - updated).TotalMilliseconds < 500)
                    return;
                updated = DateTime.UtcNow;
                isOnline = remote.IsOnLine;
                isExclusive = remote.IsExclusive;
                statusXml = remote.StatusXml;
                updateAdditionalRemotingCalls(configID);
            }
        }

        public static bool IsOnline(string configID)
        {
            InstrumentGlobals<T> instance = GetInstance(configID);
            return instance != null && instance.isOnline;
        }

        public static bool IsExclusive(string configID)
        {
            InstrumentGlobals<T> instance = GetInstance(configID);
            return instance != null && instance.isExclusive;
        }

        public static string StatusXml(string configID)
        {
            InstrumentGlobals<T> instance = GetInstance(configID);
            return instance == null ? null : instance.statusXml;
        }
    }

    public enum ExclusiveOperationState { None }

    // The system of instruments the console is connected to.
    public interface IRemoteSystem
    {
        string SystemConfigXml { get; }
        string InstrumentList { get; }
        IInstrumentBase Pump(int index);
        IInstrumentBase Autosampler(int index);
        bool IsInteractive { get; }
        bool IsExclusive { get; }
        void RequestInteractive();
        void ReleaseInteractive();
        string GetContext();
        ExclusiveOperationState ExclusiveOperation { get; set; }
    }

    // The console's connection to the instruments of its system, which the host makes from the
    // instruments it serves. The console is interactive while it holds every instrument
    // exclusively. The automation server it offers is not licensed.
    public class ConsoleSystem : IRemote, IRemoteSystem, IRemoteAutomation
    {
        readonly IAutomationServer automationServer = new AutomationServer();
        readonly List<Thread> threads = new List<Thread>();
        bool interactive;

        public ConsoleSystem(params IInstrumentBase[] instruments)
        {
            RemoteInterfaces = instruments;
        }

        public IInstrumentBase[] RemoteInterfaces { get; private set; }

        public IInstrumentBase GetRemoteInterface(string id)
        {
            return RemoteInterfaces.FirstOrDefault(i => i.Name == id);
        }

        public IRemoteSystem RemoteSystem { get { return this; } }

        public IAutomationServer AutomationServer { get { return automationServer; } }

        // Keeps a reference to an automation thread while it runs.
        public void KeepThread(Thread thread)
        {
            lock (threads)
            {
                threads.RemoveAll(t => !t.IsAlive);
                threads.Add(thread);
            }
        }

        public string SystemConfigXml
        {
            get
            {
                XmlDocument doc = new XmlDocument();
                XmlElement system = doc.CreateElement("System");
                foreach (IInstrumentBase i in RemoteInterfaces)
                    ((XmlElement)system.AppendChild(doc.CreateElement("Instrument"))).SetAttribute("id", i.Name);
                return system.OuterXml;
            }
        }

        public string InstrumentList { get { return SystemConfigXml; } }

        public IInstrumentBase Pump(int index)
        {
            return RemoteInterfaces.Where(i => i is IPumpBase3).ElementAtOrDefault(index);
        }

        public IInstrumentBase Autosampler(int index)
        {
            return RemoteInterfaces.Where(i => i is IInstrumentInterfaces && ((IInstrumentInterfaces)i).AutosamplerInterface != null).ElementAtOrDefault(index);
        }

        public bool IsInteractive { get { return interactive; } }

        public bool IsExclusive { get { return interactive || RemoteInterfaces.Any(i => i.IsExclusive); } }

        public void RequestInteractive()
        {
            interactive = true;
            foreach (IInstrumentBase i in RemoteInterfaces)
            {
                sbyte granted;
                i.RequestExclusive(out granted);
                interactive &= granted != 0;
            }
            if (!interactive)
                ReleaseInteractive();
        }

        public void ReleaseInteractive()
        {
            foreach (IInstrumentBase i in RemoteInterfaces)
                i.ReleaseExclusive();
            interactive = false;
        }

        public string GetContext()
        {
            return string.Format("<Context><Computer>{0}</Computer><User>{1}</User></Context>", Environment.MachineName, Environment.UserName);
        }

        public ExclusiveOperationState ExclusiveOperation { get; set; }
    }

    public enum SystemTypes { Standard, SMPP, Mx }

    // The kind of system the console runs: one with an auxiliary solvent manager (ACQ-ASM) is an
    // SMPP system.
    public class SystemStyle
    {
        public SystemTypes Type { get; private set; }

        public void SetType(string systemConfigXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(systemConfigXml);
            Type = doc.SelectSingleNode("//Instrument[starts-with(@id,'ACQ-ASM')]") == null ? SystemTypes.Standard : SystemTypes.SMPP;
        }
    }

    // What the console shares with its plug-ins: its system, form managers and settings.
    public static partial class Globals
    {
        // The console's handle on a form manager.
        public interface FormManager
        {
            string InstrumentId { get; }
        }

        // The form managers of the console's navigator, by top node name; the host fills it.
        public static readonly Dictionary<string, FormManager> TopFormList = new Dictionary<string, FormManager>();

        public static readonly SystemStyle systemStyle = new SystemStyle();
        public static bool isServiceMode;
        public static bool Simulation;

        // The navigator node and form that the host's show-page handler shows.
        public static string showPageParentNode, showPageForm;

        static readonly Dictionary<Tuple<Type, string>, CachedRemoteAdapter2> adapters = new Dictionary<Tuple<Type, string>, CachedRemoteAdapter2>();

        public static IRemote s_IRemote { get { return Remote; } }

        static IEnumerable<IInstrumentBase> Instruments
        {
            get { return Remote == null ? Enumerable.Empty<IInstrumentBase>() : Remote.RemoteInterfaces; }
        }

        // The pumps of the system: every instrument of the second generation is one (IPumpBase3).
        static IEnumerable<IInstrumentBase2> Pumps
        {
            get { return Instruments.OfType<IInstrumentBase2>(); }
        }

        public static int HowManyPumps { get { return Pumps.Count(); } }

        public static bool IsPumpOnline()
        {
            return Pumps.Any(p => p.IsOnLine);
        }

        public static bool HasSystemFlow
        {
            get
            {
                try { return Pumps.Any(p => p.IsFlowing); }
                catch (Exception) { return false; }
            }
        }

        public static bool IsAMTSupported
        {
            get
            {
                IRemoteAutomation automation = Remote as IRemoteAutomation;
                return automation != null && automation.AutomationServer.Licensed;
            }
        }

        // Connects the console to its system, unless the host has already done so.
        public static void CreateRemoteSystem(string consoleArgs)
        {
            if (Remote == null)
                Remote = new ConsoleSystem();
        }

        public static bool MassLynxIsRunning()
        {
            return Process.GetProcessesByName("MassLynx").Length > 0;
        }

        public static string GetInstrumentConfigName(string instrumentType)
        {
            return Instruments.Select(i => i.Name).FirstOrDefault(n => n == instrumentType || n.StartsWith(instrumentType + "#"));
        }

        // The form manager of an instrument, by its configuration name (type#serial) or by its
        // type alone.
        public static FormManager GetFormManager(string id)
        {
            return TopFormList.Values.FirstOrDefault(m => m.InstrumentId != null && (m.InstrumentId == id || m.InstrumentId.StartsWith(id + "#")));
        }

        // The console's one cached adapter of type T for an instrument, or null when the system
        // has no such instrument.
        public static T GetRemoteInstrument<T>(string configID) where T : CachedRemoteAdapter2, new()
        {
            IInstrumentBase remote = Remote == null || configID == null ? null : Remote.GetRemoteInterface(configID);
            if (remote == null)
                return null;
            lock (adapters)
            {
                Tuple<Type, string> key = Tuple.Create(typeof(T), configID);
                CachedRemoteAdapter2 adapter;
                if (!adapters.TryGetValue(key, out adapter))
                {
                    adapter = new T();
                    adapter.Initialize(remote);
                    adapters[key] = adapter;
                }
                return (T)adapter;
            }
        }

        static readonly string[] pressureUnits = { "psi", "bar", "kPa", "MPa" };
        static readonly double[] pressureFactors = { 1, 0.0689476, 6.89476, 0.00689476 };
        static readonly int[] pressurePrecisions = { 0, 1, 0, 2 };

        // Reads the pressure units the console shows again from the system settings (psi when
        // none is set).
        public static void ResetPressureUnits()
        {
            int i = Math.Max(0, Array.IndexOf(pressureUnits, AutomationSettings.LoadSystemSetting("Console", "PressureUnits")));
            PressureUnits = pressureUnits[i];
            PressureConversionFactor = pressureFactors[i];
            PressurePrecision = pressurePrecisions[i];
        }

        // A pressure that the instrument reports in psi, in the console's units.
        public static string LocalizePressure(string psi)
        {
            return LocalizePressure(psi, PressurePrecision);
        }

        public static string LocalizePressure(string psi, int precision)
        {
            double value;
            if (!double.TryParse(psi, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return psi;
            return (value * PressureConversionFactor).ToString("F" + precision, AcquityResources.NumericFormat);
        }

        // The console's flow dialog: the flow control of the pump that was clicked (a tool
        // button's instrument, or the pump in the role of a SetFlowEventArgs), or of every pump.
        public static void SetFlow_click(object sender, EventArgs e)
        {
            ToolButtonEventArgs button = e as ToolButtonEventArgs;
            SetFlowEventArgs flow = e as SetFlowEventArgs;
            string id = button == null ? null : button.InstrumentId;
            IParameterControl[] controls = Pumps
                .Where(p => id != null ? p.Name == id : flow == null || p.RoleID == flow.RoleID)
                .Select(p => GetFormManager(p.Name) as IFormManager2)
                .Where(m => m != null)
                .Select(m => m.FlowControl).ToArray();
            if (controls.Length == 0)
                return;
            using (Form dialog = new Form { Text = "Set Flow", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, MinimizeBox = false, MaximizeBox = false })
            {
                FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
                foreach (IParameterControl control in controls)
                {
                    control.Establish();
                    panel.Controls.Add((Control)control);
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                panel.Controls.AddRange(new Control[] { ok, cancel });
                dialog.Controls.Add(panel);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog() == DialogResult.OK)
                    foreach (IParameterControl control in controls)
                        control.OnOk();
            }
        }

        // Stops the flow of every pump.
        public static void StopFlow_click(object sender, EventArgs e)
        {
            foreach (IPumpBase3 pump in Pumps)
                pump.StopFlow();
        }

        // Returns to the console's system view, through the clicked tool bar's ToolButtonClick.
        public static void ReturnHome_Click(object sender, EventArgs e)
        {
            ConsoleToolBar toolBar = sender as ConsoleToolBar;
            if (toolBar != null)
                toolBar.RaiseToolButtonClick(e);
        }

        public static MenuControl CreateMenu()
        {
            return new MenuControl();
        }

        public static void AddServiceMenuItems(MenuCommand menu)
        {
            MenuCommand service = new MenuCommand("Service Mode", delegate { isServiceMode = !isServiceMode; });
            service.Update += delegate { service.Checked = isServiceMode; };
            menu.MenuCommands.Add(service);
        }

        public static void AddHelpMenu(MenuControl menu)
        {
            MenuCommand help = new MenuCommand("Help");
            help.MenuCommands.Add(new MenuCommand("About", delegate
            {
                MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "About");
            }));
            menu.MenuCommands.Add(help);
        }
    }

    // The brand the console runs under (Acquity, nanoAcquity, HPLC).
    public static class Brand
    {
        static string brand = "Acquity";

        public static string Get()
        {
            return brand;
        }

        public static void Set(string name)
        {
            brand = name;
        }
    }

    // Values that the parts of the console publish for one another.
    public static class SystemParameters
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetValue(string name, object value)
        {
            lock (values)
                values[name] = value;
        }
    }

    public static class Connection
    {
        // The console's arguments, as given on its command line: name=value words.
        public static string[] ConsoleArgList(string consoleArgs)
        {
            return (consoleArgs ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    // Reads resources in English while it lives: names that must not depend on the language.
    public class EnglishResourceContext : IDisposable
    {
        readonly CultureInfo previous = Thread.CurrentThread.CurrentUICulture;

        public EnglishResourceContext()
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = previous;
        }
    }

    // Startup settings of an instrument configuration, kept in the registry.
    public abstract class SysStartupSettings
    {
        public abstract void SetDefaults();
        public abstract void SetNanoDefaults();
        public abstract void Set(string xml);
        public abstract string ConfigName { get; }
        public abstract void Restore();
        public abstract void Store();

        public static bool GetBoolean(RegistryKey key, string name, bool defaultValue)
        {
            return GetInt(key, name, defaultValue ? 1 : 0) != 0;
        }

        public static int GetInt(RegistryKey key, string name, int defaultValue)
        {
            int value;
            return int.TryParse(Convert.ToString(key.GetValue(name), CultureInfo.InvariantCulture), out value) ? value : defaultValue;
        }

        public static float GetFloat(RegistryKey key, string name, float defaultValue)
        {
            float value;
            return float.TryParse(key.GetValue(name) as string, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static void SetBoolean(RegistryKey key, string name, bool value)
        {
            SetInt(key, name, value ? 1 : 0);
        }

        public static void SetInt(RegistryKey key, string name, int value)
        {
            key.SetValue(name, value, RegistryValueKind.DWord);
        }

        public static void SetFloat(RegistryKey key, string name, float value)
        {
            key.SetValue(name, value.ToString("R", CultureInfo.InvariantCulture));
        }
    }

    // Marks a control's COM class safe for scripting and initializing in the registry.
    public static class ComHelper
    {
        static readonly string[] categories = { "{7DD95801-9882-11CF-9FA9-00AA006C42C4}", "{7DD95802-9882-11CF-9FA9-00AA006C42C4}" };

        static string CategoryKey(Type t, string category)
        {
            return @"CLSID\" + t.GUID.ToString("B") + @"\Implemented Categories\" + category;
        }

        public static void RegisterSafeForScripting(Type t)
        {
            foreach (string category in categories)
                Registry.ClassesRoot.CreateSubKey(CategoryKey(t, category)).Close();
        }

        public static void UnregisterSafeForScripting(Type t)
        {
            foreach (string category in categories)
                Registry.ClassesRoot.DeleteSubKey(CategoryKey(t, category), false);
        }
    }
}

namespace Talrelor.ACQUITY.V140
{
    // The startup settings of a 1.40 instrument server, kept the same way.
    public abstract class SysStartupSettings : Talrelor.ACQUITY.SysStartupSettings
    {
    }
}

namespace Talrelor.ACQUITY.Utilities
{
    public class Utilities
    {
        static bool demandLoading;

        // Lets the console's assemblies be loaded from the framework's folder, wherever the
        // program that hosts a console control runs from.
        public static void DemandLoad()
        {
            if (demandLoading)
                return;
            demandLoading = true;
            string folder = Path.GetDirectoryName(typeof(Utilities).Assembly.Location);
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
        }
    }
}
