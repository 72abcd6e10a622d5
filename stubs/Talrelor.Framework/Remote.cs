// Stand-in for the maker's instrument framework, which is not here: the remote-object contracts
// that instruments implement, the console's globals, and the status collator that brings each
// instrument's status from the instrument control server.
using System;
using System.Collections.Generic;
using System.Threading;
using INSTRUMENTIFCLib;

namespace Talrelor.ACQUITY.Remote
{
    public enum StState { Idle, Available, Warmup, InProgress, Waiting }

    public enum LeakDetectorState { NotPresent, Leak, NoLeak, HWNotSupported }

    public enum LeakDetectorConfig { Disabled, Enabled }

    public interface IInstrumentBase
    {
        string Name { get; }
        string StatusXml { get; }
        string ConfigurationXml { get; }
        bool IsOnLine { get; }
        bool IsExclusive { get; }
        bool IsAvailable { get; }
        bool IsIdle { get; }
        bool DoCommand(string commandXml);
        void ResetInstrument();
        void RequestExclusive(out sbyte granted);
        void ReleaseExclusive();
    }

    // An instrument of the second generation: a pump with its role in the system, leak detector,
    // solvent tracking and instrument server interfaces.
    public interface IInstrumentBase2 : IInstrumentBase, IPumpBase3, ILeakDetector, IRemoteSolventTracking, IInstrumentInterfaces
    {
        string ProductName { get; set; }
        string RoleID { get; }
        string RoleName { get; set; }
        string RoleRoot { get; }
        int RoleIndex { get; }
        int RoleCount { get; }
        string SerialNumber { get; }
    }

    public interface IInstrumentBase3 : IInstrumentBase2
    {
    }
}

namespace Talrelor.ACQUITY
{
    using Talrelor.ACQUITY.Remote;

    public enum SystemRole { Console }

    public abstract class RemoteCommon : MarshalByRefObject
    {
    }

    public class Property
    {
        public string name;
        public object value;
        public int precision;

        public Property(string name, object value) : this(name, value, 2)
        {
        }

        public Property(string name, object value, int precision)
        {
            this.name = name;
            this.value = value;
            this.precision = precision;
        }
    }

    public interface ISolventParameters
    {
        float Percent { get; set; }
        int Position { get; set; }
    }

    public class SolventParameters : ISolventParameters
    {
        public float Percent { get; set; }
        public int Position { get; set; }
    }

    public interface IFlowParameters2
    {
        float InitialFlowRate { get; set; }
        ISolventParameters[] Solvent { get; }
        float FlowRamp { get; set; }
        int MaxPressure { get; set; }
    }

    public interface IMobilePhase : IFlowParameters2
    {
    }

    /// <summary>
    /// The console's connection to the instruments of its system.
    /// </summary>
    public interface IRemote
    {
        IInstrumentBase[] RemoteInterfaces { get; }
        IInstrumentBase GetRemoteInterface(string id);
        IRemoteSystem RemoteSystem { get; }
    }

    public static partial class Globals
    {
        public static IRemote Remote;
        public static double PressureConversionFactor = 1.0;
        public static int PressurePrecision = 0;
        public static string PressureUnits = "psi";
        public static object Broker;
    }

    /// <summary>
    /// Gathers the status that each instrument control server reports, one channel an instrument.
    /// </summary>
    public class StatusCollator
    {
        public static readonly StatusCollator TheCollator = new StatusCollator();
        readonly Dictionary<string, ChannelBuffer> channels = new Dictionary<string, ChannelBuffer>();

        public ChannelBuffer AddInstrument(string id)
        {
            lock (channels)
            {
                ChannelBuffer channel;
                if (!channels.TryGetValue(id, out channel))
                    channels[id] = channel = new ChannelBuffer(id);
                return channel;
            }
        }
    }

    /// <summary>
    /// Polls one instrument and raises DetailedStatusArrived whenever its status changes.
    /// </summary>
    public class ChannelBuffer
    {
        public delegate void DetailedStatusEventHandler(string currentState, string statusDetail);
        public event DetailedStatusEventHandler DetailedStatusArrived;

        public static int PollMilliseconds = 250;
        readonly string id;
        readonly Timer timer;
        string lastState, lastDetail;

        public ChannelBuffer(string id)
        {
            this.id = id;
            timer = new Timer(Poll, null, 0, PollMilliseconds);
        }

        void Poll(object unused)
        {
            if (!Monitor.TryEnter(this))
                return;
            try { PollOnce(); } finally { Monitor.Exit(this); }
        }

        void PollOnce()
        {
            string state = "InstrStatus_NOTFOUND", detail = null;
            IInstrument instrument = Instruments.Find(id);
            if (instrument != null)
            {
                _InstrStatus status;
                sbyte exclusive;
                instrument.GetStatusDetail(out status, out exclusive, out detail);
                state = status.ToString().TrimStart('_');
            }
            if (state == lastState && detail == lastDetail)
                return;
            lastState = state;
            lastDetail = detail;
            DetailedStatusEventHandler handler = DetailedStatusArrived;
            if (handler != null)
                handler(state, detail);
        }
    }
}
