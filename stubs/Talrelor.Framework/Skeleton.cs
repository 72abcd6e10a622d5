// SKELETON: placeholder declarations so that the compiler reaches member-level errors; each type
// moves to its area file as it is written.
using System;
using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
    public class ParameterToolbar : ToolBar { }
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
    public interface IParameterControl { void Establish(); bool OnOk(); }
    public interface IParameterMultiForm { }
    public interface IParameterMultiForm2 { }
    public interface IFlowControlAMT { float FlowRamp { get; set; } float MaxPressure { get; set; } }
    public class FlowParameters { public enum VolumeMode { None } }
    public delegate void FlowModifiedEventHandler(object sender, EventArgs e);
    public class MessageLog { }
}
namespace Talrelor.ACQUITY.Remote.Services { class Placeholder { } }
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
