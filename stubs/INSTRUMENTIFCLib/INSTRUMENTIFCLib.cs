// Stand-in for the instrument control server's COM type library (INSTRUMENTIFCLib), which is
// the maker's and is not here. It holds the interfaces that the pump server implements and a
// table of the instruments identified on this machine, through which the status collator
// reaches them.
using System.Collections.Generic;

namespace INSTRUMENTIFCLib
{
    public enum _InstrStopType
    {
        _InstrumentStop_InstrumentStop = 0,
        _InstrumentStop_Abort = 1,
    }

    public enum _InstrStatus
    {
        _InstrStatus_NOTFOUND = 0,
        _InstrStatus_AVAILABLE = 1,
        _InstrStatus_BUSY = 2,
    }

    public interface IInstrument
    {
        void Identify(string id, int timeout);
        void RequestExclusive(string client, out sbyte granted);
        void ReleaseExclusive();
        void GetConfiguration(out string configurationXml);
        void GetStatusDetail(out _InstrStatus status, out sbyte isConsoleExclusive, out string statusXml);
        void Stop(_InstrStopType stopType);
        void RunFunctions(string functionsXml);
        void SetupMethod(string methodXml, sbyte applyInitialConditions, sbyte doNotRunEvents, string methodParametersXml);
    }

    public interface IInstrument2 : IInstrument
    {
    }

    public interface IInstrument3 : IInstrument2
    {
        void GetContext(out string context);
        void SetProperty(string propertyXml);
        void RunDiagnostics(string diagnosticXml, out sbyte status);
        void GetPostDiagReport(string name, out string reportXml);
        void ResetInstrument();
        void ResetNVRam();
        void GetDiagnosticData(out string diagnosticXml);
        void SetSerialNumber(string serialNumber);
        void VisualID(int seconds);
    }

    public interface IConsoleSupport
    {
        void GetConfigurationDetail(out string configurationXml);
    }

    public interface IDetector
    {
    }

    public interface IAutoSampler
    {
    }

    /// <summary>
    /// The instruments identified on this machine, by id, as the control server knows them.
    /// </summary>
    public static class Instruments
    {
        static readonly Dictionary<string, IInstrument> table = new Dictionary<string, IInstrument>();

        public static void Add(string id, IInstrument instrument)
        {
            lock (table) table[id] = instrument;
        }

        public static IInstrument Find(string id)
        {
            IInstrument instrument;
            lock (table) return table.TryGetValue(id, out instrument) ? instrument : null;
        }
    }
}
