/*
 * Wraps a remote BSM pump object behind the IRemoteBSM and IRemoteStartup interfaces, deciding per
 * member whether to go through the caching base class or straight to the remote. OnInitialize must
 * run first: it hands the remote to the base class and keeps it as iRemoteBSM, which every
 * pass-through member dereferences. Status properties marked SingleUpdate or RegularUpdate read
 * through GetValue, and property setters go through TriggerPropertySet. Commands without a result
 * mostly go through TriggerMethodCall. Every method that returns a value or fills an out parameter
 * calls iRemoteBSM directly.
 */
using Talrelor.ACQUITY.Remote;
using AcquityBSMServerLib;
using INSTRUMENTIFCLib;

namespace Talrelor.ACQUITY
{
    public class CachedRemoteBSMAdapter : CachedRemoteAdapter2
        , IRemoteBSM, IRemoteStartup
    {
        /// <summary>
        /// This is the typed reference used by every direct pass-through, and it is assigned only
        /// in OnInitialize.
        /// </summary>
        protected IRemoteBSM iRemoteBSM = null;

        protected string pumpName;
        protected string pumpConfig;
        protected string pumpStatusXml;
        protected bool isNanoPump = false;
        protected bool isPumpPriming = false;
        protected bool isError = false;
        protected bool isInitializing = false;
        protected bool isFlowing = false;
        protected float rate = 0;
        protected float[] composition = null;
        protected string flowXml;
        protected bool isPrimaryFlow = false;
        protected IInstrument2 instrumentInterface;
        protected IDetector detectorInterface;
        protected IAutoSampler autosamplerInterface;

  		/// <summary>
		/// Cache the specific RemoteBSM object
		/// </summary>
		/// <param name="iRemote"></param>
		protected override void OnInitialize(IInstrumentBase iRemote)
		{
			base.OnInitialize(iRemote);
			// The as cast gives null instead of throwing when the remote is not an IRemoteBSM. In
			// that case each direct pass-through later throws NullReferenceException.
			iRemoteBSM = iRemote as IRemoteBSM;
		}

        //
        // IRemoteBSM implementation overriden to use cached values
        //

        [SingleUpdate]
        public string PumpName { get { return GetValue<string>(); } }

        /// <summary>
        /// PumpName and PumpConfig carry SingleUpdate, while the status values below carry
        /// RegularUpdate. Apart from that attribute, these getters are declared the same way: each
        /// reads through GetValue with only the type argument.
        /// </summary>
        [SingleUpdate]
        public string PumpConfig { get { return GetValue<string>(); } }

        [RegularUpdate]
        public string PumpStatusXml { get { return GetValue<string>(); } }

        [RegularUpdate]
        public bool IsNanoPump { get { return GetValue<bool>(); } }

        [RegularUpdate]
        public bool IsPumpPriming { get { return GetValue<bool>(); } }

        /// <summary>
        /// Unlike the neighbouring status properties, this one has no update attribute and queries
        /// the remote on every read.
        /// </summary>
        public string PumpIcsStatus { get { return iRemoteBSM.PumpIcsStatus; } }

        /// <summary>
        /// The five arguments go to TriggerMethodCall in the same order as the parameters, and the
        /// caller gets no result back.
        /// </summary>
        public void SetFlow(float flow, float percentA, float percentB, Solvents solventA, Solvents solventB) 
        { TriggerMethodCall(flow, percentA, percentB, solventA, solventB); }

        /// <summary>
        /// Stops the flow rate only if the pump is in isocratic operating mode
        ///	or during passive initialization
        /// </summary>
        public bool StopPump() { return iRemoteBSM.StopPump(); }

        /// <summary>
        /// PrimePump is routed through TriggerMethodCall, while StopPump above calls the remote
        /// directly and returns its bool.
        /// </summary>
        public void PrimePump(float duration, Solvents solventA, Solvents solventB) { TriggerMethodCall(duration, solventA, solventB); }
        /// <summary>
        /// This overload takes the AcquityBSMServerLib pump enum, while PerformStaticDecayTest2
        /// below takes the ServerLibEnum one. Both forward their arguments unchanged.
        /// </summary>
        public bool PerformStaticDecayTest(float accumulatorTestPressure, float primaryTestPressure,
            VHPRmtCmdPumpEnum pump) { return iRemoteBSM.PerformStaticDecayTest(accumulatorTestPressure, primaryTestPressure, pump); }
        /// <summary>
        /// Test results come back as XML through the out parameter, and the remote's bool return is
        /// passed through as is.
        /// </summary>
        public bool GetStaticDecayTestResults(out string resultsXml) { return iRemoteBSM.GetStaticDecayTestResults(out resultsXml); }
        public bool PerformDynamicLeakTest(AcquityBSMServerLib.VHPRmtCmdPumpEnum pump, float accumulatorTestPressure, float primaryTestPressure,
            bool oneHeadTest, bool systemTest, float testTimeMinutes) { return iRemoteBSM.PerformDynamicLeakTest(pump, accumulatorTestPressure, primaryTestPressure, oneHeadTest, systemTest, testTimeMinutes); }
        public bool GetDynamicLeakTestResults(out string resultsXml) { return iRemoteBSM.GetDynamicLeakTestResults(out resultsXml); }
        public bool PerformSystemLeakTest(float setPressure, bool pumpAChecked, bool pumpBChecked) { return iRemoteBSM.PerformSystemLeakTest(setPressure, pumpAChecked, pumpBChecked); }
        public bool PerformAutoZero(bool a, bool b) { return iRemoteBSM.PerformAutoZero(a, b); }
        public bool GetAutoZeroResults(out string resultsXml) { return iRemoteBSM.GetAutoZeroResults(out resultsXml); }
        public void EnableLeakDetector(bool enable) { TriggerMethodCall(enable); }
        public bool CalibrateLeakDetector() { return iRemoteBSM.CalibrateLeakDetector(); }
        public bool GetLeakDetectorCalibResults(out string resultsXml) { return iRemoteBSM.GetLeakDetectorCalibResults(out resultsXml); }

        public void ResetPump() { TriggerMethodCall(); }
        public void AbortPump() { TriggerMethodCall(); }
        public void SetLitersPumpedThreshold(float threshold) { TriggerMethodCall(threshold); }
        public void SetLitersPumped(float liters) { TriggerMethodCall(liters); }
        public void SetSealWash(bool bOn) { TriggerMethodCall(bOn); }
        public bool GetDiagnosticData(out string resultsXml)
        {
            return iRemoteBSM.GetDiagnosticData(out resultsXml);
        }
        public bool SetSerialNumber(string serialNumber) { return iRemoteBSM.SetSerialNumber(serialNumber); }

        public void ResetNVRam() { TriggerMethodCall(); }
        public void Depressurize() { TriggerMethodCall(); }

        [RegularUpdate]
        public bool IsError { get { return GetValue<bool>(); } }

        [RegularUpdate]
        public bool IsInitializing { get { return GetValue<bool>(); } }

        public void SetVentValvePosition(ServerLibEnum.VHPVentValveState position) { TriggerMethodCall(position); }

        public bool PerformStaticDecayTest2(float accumulatorTestPressure, float primaryTestPressure,
                ServerLibEnum.VHPRmtCmdPumpEnum pump)
        {
            return iRemoteBSM.PerformStaticDecayTest2(accumulatorTestPressure, primaryTestPressure, pump);
        }
        public bool PerformDynamicLeakTest2(ServerLibEnum.VHPRmtCmdPumpEnum pump, float accumulatorTestPressure,
            float primaryTestPressure, bool oneHeadTest, bool systemTest, float testTimeMinutes)
        {
            return iRemoteBSM.PerformDynamicLeakTest2(pump, accumulatorTestPressure, primaryTestPressure, oneHeadTest, systemTest, testTimeMinutes);
        }
        public bool SupportsSystemLeakTest() { return iRemoteBSM.SupportsSystemLeakTest(); }
        public bool PerformLeakTest(VHPRmtCmdPumpEnum whichPump, float accTargetPressure, float primeMinutes,
            VHPNewLeakTestEndPoints endPoint, float testRetriesMax) { return iRemoteBSM.PerformLeakTest(whichPump, accTargetPressure, primeMinutes, endPoint, testRetriesMax); }
        public bool PerformLeakTest2(ServerLibEnum.VHPRmtCmdPumpEnum whichPump, float accTargetPressure, float primeMinutes,
            ServerLibEnum.VHPNewLeakTestEndPoints endPoint, float testRetriesMax) { return iRemoteBSM.PerformLeakTest2(whichPump, accTargetPressure, primeMinutes, endPoint, testRetriesMax); }
        public bool GetLeakTestResults(out string resultsXml) { return iRemoteBSM.GetLeakTestResults(out resultsXml); }
        public bool PerformDegasserHealthCheckTest(float pumpASolvent, float pumpBSolvent, float primeDuration)
        {
            return iRemoteBSM.PerformDegasserHealthCheckTest(pumpASolvent, pumpBSolvent, primeDuration);
        }
        public bool GetDegasserHealthCheckTestResults(out string resultsXml) { return iRemoteBSM.GetDegasserHealthCheckTestResults(out resultsXml); }
        public bool TellSMToExitDiagnosticMode() { return iRemoteBSM.TellSMToExitDiagnosticMode(); }
        /// <summary>
        /// The ramp rate and the high pressure limit go straight to the remote and return its bool,
        /// unlike void setters such as SetSealWash, which use TriggerMethodCall.
        /// </summary>
        public bool SetFlowRampRate(float flowRampRate) { return iRemoteBSM.SetFlowRampRate(flowRampRate); }
        public bool SetHighPressureLimit(float highPressureLimit) { return iRemoteBSM.SetHighPressureLimit(highPressureLimit); }

        public void MovePlunger(ServerLibEnum.VHPRmtCmdPumpEnum pump, ServerLibEnum.VHPRmtCmdPlungerEnum plunger,
            ServerLibEnum.VHPRmtCmdDirectionEnum plungerDirection) { TriggerMethodCall(pump, plunger, plungerDirection); }
        public void SetSolventVolume(int id, float value) { TriggerMethodCall(id, value); }
        public void SetSwitchState(ServerLibEnum.VHPEventType sw, bool bOn) { TriggerMethodCall(sw, bOn); }

        // 
        // IRemoteBSM2 implementation overridden to use cached values
        //

        public void FlowRate(bool on) { TriggerMethodCall(on); }

        [RegularUpdate]
        public bool IsFlowing { get { return GetValue<bool>(); } }

        [RegularUpdate]
        public float Rate { get { return GetValue<float>(); } }

        public void StopFlow() { TriggerMethodCall(); }

        [RegularUpdate]
        public float[] Composition { get { return GetValue<float[]>(); } }

        /// <summary>
        /// FlowXml and IsPrimaryFlow are the only read-write members. Their reads go through
        /// GetValue and their writes through TriggerPropertySet.
        /// </summary>
        [RegularUpdate]
        public string FlowXml
        {
            get { return GetValue<string>(); }
            set { TriggerPropertySet(value); }
        }

        [RegularUpdate]
        public bool IsPrimaryFlow
        {
            get { return GetValue<bool>(); }
            set { TriggerPropertySet(value); }
        }

        //
        // IPumpBase3 implementation to proxy pass-throughs
        //

        public IMobilePhase InitialFlowFromMethod(string methodXml) { return iRemoteBSM.InitialFlowFromMethod(methodXml); }

        //
        // ILeakDetector implementation to proxy pass-throughs
        //

        public LeakDetectorConfig Config(int index) { return iRemoteBSM.Config(index); }
        /// <summary>
        /// Enabling a leak detector configuration is routed like the other commands, while Config
        /// and State query the remote directly for the given index.
        /// </summary>
        public void EnableConfig(bool enable, int index) { TriggerMethodCall(enable, index); }
        public Remote.LeakDetectorState State(int index) { return iRemoteBSM.State(index); }

        //
        // IRemoteSolventTracking implementation to proxy pass-throughs
        //

        public void SetSolventTrackingThreshold(int index, float volume) { TriggerMethodCall(index, volume); }
        public void SetSolventTrackingVolume(int index, float volume) { TriggerMethodCall(index, volume); }
        public void SetSolventTrackingVolumeCapacity(int index, float volume) { TriggerMethodCall(index, volume); }

        //
        // IRemoteStartup implementation to proxy pass-throughs
        //

        public string RestoreSettings(bool isAMT, bool isShutdown) { return (iRemoteBSM as IRemoteStartup).RestoreSettings(isAMT, isShutdown); }
        /// <summary>
        /// Each startup member casts iRemoteBSM to IRemoteStartup at call time. If the remote does
        /// not implement that interface, the cast gives null and the call throws
        /// NullReferenceException. StoreSettings and InterruptStartup return nothing, yet they
        /// still call the remote directly instead of using TriggerMethodCall.
        /// </summary>
        public void StoreSettings(bool isAMT, bool isShutdown, string xml) { (iRemoteBSM as IRemoteStartup).StoreSettings(isAMT, isShutdown, xml); }
        public bool RunStartup(bool isAMT, bool deferSetupMethod) { return (iRemoteBSM as IRemoteStartup).RunStartup(isAMT, deferSetupMethod); }
        public bool AdvanceStartup() { return (iRemoteBSM as IRemoteStartup).AdvanceStartup(); }
        public void InterruptStartup() { (iRemoteBSM as IRemoteStartup).InterruptStartup(); }
        public StState StartupState { get { return (iRemoteBSM as IRemoteStartup).StartupState; } }
        public int StartupStage { get { return (iRemoteBSM as IRemoteStartup).StartupStage; } }

        //
        // IInstrumentInterfaces implementation to proxy pass-throughs
        //

        public IInstrument2 InstrumentInterface { get { return iRemoteBSM.InstrumentInterface; } }
        /// <summary>
        /// Like InstrumentInterface above, the detector and autosampler interfaces are read from
        /// the remote on every access instead of being cached.
        /// </summary>
        public IDetector DetectorInterface { get { return iRemoteBSM.DetectorInterface; } }
        public IAutoSampler AutosamplerInterface { get { return iRemoteBSM.AutosamplerInterface; } }
    }
}
