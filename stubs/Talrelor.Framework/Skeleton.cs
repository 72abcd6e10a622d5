// SKELETON: placeholder declarations so that the compiler reaches member-level errors; each type
// moves to its area file as it is written.
using System;
using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
    public enum BackgroundStyleType { Normal }
    public enum FontStyleType { SystemBody }
    public class ConsoleLabel : Label { public enum NumericFormatEnum { IntegerPositive } }
    public class ConsoleStatusLED : Control { }
    public class ConsoleButton : Button { }
    public class ConsolePanel : Panel { }
    public class ConsoleDropdown : ComboBox { }
    public class ConsoleTextBox : TextBox { public enum InitializationTypeEnum { None } }
    public class ConsoleTextBox2 : TextBox { }
    public class ConsoleGroupBox : GroupBox { }
    public class ConsoleRadioButton : RadioButton { }
    public class ConsoleCheckBox : CheckBox { }
    public class ConsoleTreeView : TreeView { public delegate void TreeViewDelegate(); }
    public class CPConsoleButton : Button { }
    public class ConsoleToolBar : ToolBar { public enum ToolButton { Play } public delegate void ToolButtonDelegate(object sender, ToolButtonEventArgs e); }
    public class ToolButtonEventArgs : EventArgs { }
    public class ParameterToolbar : ToolBar { }
    public class LED { public enum Mode { NONE } }
    public class IndicateDegasserState { public enum DegasserStateEnum { None } }
    public class InstrumentImage : UserControl { public virtual void FinalUpdate() { } }
    public class InstrumentImageOverlay { }
    public class StatusPlot : UserControl { public delegate void ZoomChangedEventHandler(object sender, EventArgs e); }
    public class StatusControl : UserControl { }
    public interface IStatusControl { }
    public class PMIUserControl : UserControl { public virtual void UpdateControl() { } }
    public interface ICounterControl { }
    public class MaintenanceCounterControl : UserControl { }
    public class LeakDetectorUserControl : UserControl { }
    public class SolventTrackingUserControl : UserControl { }
    public class ConsoleForm : Form { public virtual ConsoleToolBar ToolBar { get { return null; } } }
    public class MultiPanelForm : Form { }
    public class DiagDialogBaseClass : Form {
        protected virtual bool Start() { return false; }
        protected virtual void OnDiagStopped() { } protected virtual void OnDiagStarted() { } protected virtual void OnDiagResultsAvailable() { }
        protected virtual void InstrumentAbort() { } protected virtual System.Collections.Queue GetStatusAndData() { return null; }
        protected virtual void GetResults(out string resultsXml, out bool xmlResults) { resultsXml = null; xmlResults = false; }
        protected virtual void DisplayResults(System.Xml.XmlNode resultsRoot) { } protected virtual void ClearResults() { } protected virtual void OnCloseClicked() { }
        protected virtual void AdditionalStatusUpdateRunningOrNot(System.Xml.XmlNode asRoot) { }
        protected virtual void realtimeThread_DisplayStatusDataEvent(object oStatusXml) { } protected virtual void realtimeThread_RealTimeThreadEvent(out object statusObject) { statusObject = null; } }
    public interface IParameterControl { }
    public interface IParameterMultiForm { }
    public interface IParameterMultiForm2 { }
    public interface IFlowControlAMT { float FlowRamp { get; set; } float MaxPressure { get; set; } }
    public class FlowParameters { public enum VolumeMode { None } }
    public delegate void FlowModifiedEventHandler(object sender, EventArgs e);
    public class ComponentInfo { }
    public class MessageLog { }
    public class RealtimeThread { public delegate void RealTimeThreadHandler(); public delegate void DisplayStatusDataHandler(object o); }
    public abstract class CachedRemoteAdapter2 : MarshalByRefObject { protected virtual void OnInitialize(Talrelor.ACQUITY.Remote.IInstrumentBase iRemote) { } }
    public class RegularUpdateAttribute : Attribute { }
    public class SingleUpdateAttribute : Attribute { }
    public class InstrumentGlobals<T> { protected virtual void updateAdditionalRemotingCalls(string configID) { } }
    public interface IFormManager { }
    public interface IFormManager2 { }
    public interface IFormManagerEx { }
    public interface IStartupFormManager { }
    public interface IStartupFormManager2 { }
    public interface IStartupShutdownFormManager { }
    public interface ILeakDetectors { }
    public interface IConsoleArguments { }
    public interface ISolventTracking { }
    public interface IFormManagerAMTPump { }
    public interface IMaintenanceReport { }
    public interface IParentForm { }
    public abstract class SysStartupSettings { public abstract void SetDefaults(); public abstract void SetNanoDefaults(); public abstract void Set(string xml); public abstract string ConfigName { get; } public abstract void Restore(); public abstract void Store(); }
}
namespace Talrelor.ACQUITY.V140 { public abstract class SysStartupSettings { public abstract void SetDefaults(); public abstract void SetNanoDefaults(); public abstract void Set(string xml); public abstract string ConfigName { get; } public abstract void Restore(); public abstract void Store(); } }
namespace Talrelor.ACQUITY.Remote { public interface IStartup { } }
namespace Talrelor.ACQUITY.Remote.Services { class Placeholder { } }
namespace Talrelor.Controls { public class CounterControl : UserControl { } }
namespace Talrelor.ACQUITY.Utilities { public class Utilities { } }
namespace Talrelor.ACQUITY.Plot { class Placeholder { } }
namespace Talrelor.ACQUITY.PlotControl { class Placeholder { } }
namespace Talrelor.ACQUITY.PlotControl.Format { class Placeholder { } }
namespace Talrelor.ACQUITY.AcquityPlot { class Placeholder { } }
namespace Talrelor.ACQUITY.LogWriter { class Placeholder { } }
namespace Talrelor.ACQUITY.ExceptionServices { class Placeholder { } }
namespace Talrelor.ACQUITY.ExceptionServices.ExceptionLoggers { class Placeholder { } }
namespace Talrelor.ACQUITY.CounterControl { class Placeholder { } }
namespace Talrelor.ACQUITY.CommonForms { class Placeholder { } }
namespace Talrelor.ACQUITY.CommonForms.PrintFunctions { class Placeholder { } }
namespace Talrelor.ACQUITY.CommonUI { class Placeholder { } }
namespace Talrelor.ACQUITY.Console { class Placeholder { } }
namespace Talrelor.ACQUITY.SolventLibrary { class Placeholder { } }
namespace Talrelor.ACQUITY.AutomationUtilities { class Placeholder { } }
namespace Talrelor.ACQUITY.AMTUtilities { class Placeholder { } }
