// Stand-in for the maker's framework, which is not here: the namespaces that the plug-in's files
// import without using a type from them (a namespace exists only while it holds a type).
namespace Talrelor.ACQUITY.Remote.Services { class Placeholder { } }
namespace Talrelor.ACQUITY.Plot { class Placeholder { } }
namespace Talrelor.ACQUITY.PlotControl { class Placeholder { } }
namespace Talrelor.ACQUITY.PlotControl.Format { class Placeholder { } }
namespace Talrelor.ACQUITY.AcquityPlot { class Placeholder { } }
namespace Talrelor.ACQUITY.ExceptionServices { class Placeholder { } }
namespace Talrelor.ACQUITY.ExceptionServices.ExceptionLoggers { class Placeholder { } }
namespace Talrelor.ACQUITY.CounterControl { class Placeholder { } }
namespace Talrelor.ACQUITY.CommonForms { class Placeholder { } }
namespace Talrelor.ACQUITY.CommonUI { class Placeholder { } }
namespace Talrelor.ACQUITY.Console { class Placeholder { } }
namespace Talrelor.ACQUITY.SolventLibrary { class Placeholder { } }
namespace Talrelor.ACQUITY.AutomationUtilities { class Placeholder { } }
namespace Talrelor.ACQUITY.AMTUtilities { class Placeholder { } }
