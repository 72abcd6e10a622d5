/*
 * Declares the remote-control contracts for a BSM pump and the enumerations they use. IRemoteBSM
 * carries status properties and commands for flow, priming, leak and decay tests, calibration and
 * maintenance. IRemoteBSM2 repeats the newer commands on top of IInstrumentBase3, and
 * IRemoteAcquityBSM adds flow with ramp and pressure limit. Methods marked OneWay are sent over
 * .NET Remoting without waiting, so the caller gets no result or exception back; most others
 * return a bool. ServerLibEnum holds local enumerations that the 2-suffixed methods take in place
 * of the AcquityBSMServerLib types used by some older methods.
 */
using System;
using Talrelor.ACQUITY.Remote;
using System.Runtime.Remoting.Messaging;
using AcquityBSMServerLib;

namespace Talrelor.ACQUITY
{
    namespace Remote
    {
        /// <summary>
        /// Starts at 1, so PumpA and PumpB have the same numbers as VHPPumpA and VHPPumpB in
        /// ServerLibEnum.VHPRmtCmdPumpEnum.
        /// </summary>
        public enum Pumps
        {
            PumpA = 1,
            PumpB,
        }

        /// <summary>
        /// NoPrime is 0, so Solvent1 through Solvent4 take 1 to 4. These values are passed to
        /// SetFlow and PrimePump.
        /// </summary>
        public enum Solvents
        {
            NoPrime,
            Solvent1,
            Solvent2,
            Solvent3,
            Solvent4,
        }

        /// <summary>
        /// Left is 0 and Right is 1, the same numbers as VHPLeftPlunger and VHPRightPlunger.
        /// </summary>
        public enum Plunger
        {
            Left,
            Right
        }

        public enum PlungerDirection
        {
            Forward = 1,
            Backward
        }

        /// <summary>
        /// Values 1 to 3 and 5 match VHPVentValveState. The number 4, VHPVentNoChange there, has no
        /// member here, so casting 4 to this type gives an unnamed value.
        /// </summary>
        public enum VentValvePosition
        {
            Vent = 1,
            System,
            Closed,
            Unknown = 5,
        }

        /// <summary>
        /// Values 0 to 2 line up with ServerLibEnum.VHPNewLeakTestEndPoints. IRemoteBSM2's
        /// PerformLeakTest takes this enum, while PerformLeakTest2 takes the ServerLibEnum form.
        /// </summary>
        public enum LeakTestEndPoints
        {
            VentValve,
            Column,
            ColumnThruSmNeedle,
        }

        /// <summary>
        /// Requires IInstrumentBase3 and carries only the newer pump commands. The methods ending
        /// in 2 take ServerLibEnum types.
        /// </summary>
        public interface IRemoteBSM2 : IInstrumentBase3
        {
            bool IsInitializing { get; }
            /// <summary>
            /// OneWay means the call returns as soon as it is sent, and a failure on the remote
            /// side is not reported back to the caller.
            /// </summary>
            [OneWay]
            void SetVentValvePosition2(ServerLibEnum.VHPVentValveState position);
            bool PerformStaticDecayTest2(float accumulatorTestPressure, float primaryTestPressure, ServerLibEnum.VHPRmtCmdPumpEnum pump);
            bool PerformDynamicLeakTest2(ServerLibEnum.VHPRmtCmdPumpEnum pump, float accumulatorTestPressure, float primaryTestPressure, bool oneHeadTest, bool systemTest, float testTimeMinutes);
            bool SupportsSystemLeakTest();
            bool PerformLeakTest(Pumps whichPump, float accTargetPressure, float primeMinutes, LeakTestEndPoints endPoint, float testRetriesMax);
            bool PerformLeakTest2(ServerLibEnum.VHPRmtCmdPumpEnum whichPump, float accTargetPressure,
                                  float primeMinutes, ServerLibEnum.VHPNewLeakTestEndPoints endPoint,
                                  float testRetriesMax);
            /// <summary>
            /// Results of the last PerformLeakTest or PerformLeakTest2 come back as XML through the
            /// out parameter rather than the return value.
            /// </summary>
            bool GetLeakTestResults(out string resultsXml);
            bool TellSMToExitDiagnosticMode();
            bool SetFlowRampRate(float flowRampRate);
            bool SetHighPressureLimit(float highPressureLimit);
            [OneWay]
            void MovePlunger2(ServerLibEnum.VHPRmtCmdPumpEnum pump, ServerLibEnum.VHPRmtCmdPlungerEnum plunger, ServerLibEnum.VHPRmtCmdDirectionEnum plungerDirection);
            [OneWay]
            void SetSolventVolume(int id, float value);
            [OneWay]
            void SetSwitchState2(ServerLibEnum.VHPEventType sw, bool bOn);
        }

        // Logically derived from IRemoteBSM2, but needs to also support instruments that don't support the new vwd functionality
        public interface IRemoteBSM : IInstrumentBase2
        {
            /// <summary>
            /// Status is read through string and bool properties, and PumpStatusXml returns the
            /// status as XML.
            /// </summary>
            String PumpName { get; }
            String PumpConfig { get; }
            String PumpStatusXml { get; }
            bool IsNanoPump { get; }
            bool IsPumpPriming { get; }
            String PumpIcsStatus { get; }
        
            [OneWay]
            void SetFlow(float flow, float percentA, float percentB, Solvents solventA, Solvents solventB);
            bool StopPump();
            [OneWay]
            void PrimePump(float duration, Solvents solventA, Solvents solventB);
            /// <summary>
            /// The older test entry points take the AcquityBSMServerLib enums, while the 2-suffixed
            /// forms further down take the ServerLibEnum equivalents. Most tests have a matching
            /// Get...Results call that returns XML.
            /// </summary>
            bool PerformStaticDecayTest(float accumulatorTestPressure, float primaryTestPressure, VHPRmtCmdPumpEnum pump);
            bool GetStaticDecayTestResults(out String resultsXml);
            bool PerformDynamicLeakTest(VHPRmtCmdPumpEnum pump, float accumulatorTestPressure, float primaryTestPressure, bool oneHeadTest, bool systemTest, float testTimeMinutes);
            bool GetDynamicLeakTestResults(out String resultsXml);
            bool PerformSystemLeakTest(float setPressure, bool pumpAChecked, bool pumpBChecked);
            bool PerformDegasserHealthCheckTest(float pumpASolvent, float pumpBSolvent, float primeDuration);
            bool GetDegasserHealthCheckTestResults(out String resultsXml);
            bool PerformAutoZero(bool a, bool b);
            bool GetAutoZeroResults(out String resultsXml);
            [OneWay]
            void EnableLeakDetector(bool enable);
            bool CalibrateLeakDetector();
            bool GetLeakDetectorCalibResults(out String resultsXml);
            [OneWay]
            void ResetPump();
            [OneWay]
            void AbortPump();
            [OneWay]
            void SetLitersPumpedThreshold(float threshold);
            [OneWay]
            void SetLitersPumped(float liters);
            [OneWay]
            void SetSealWash(bool bOn);
            bool GetDiagnosticData(out String resultsXml);
            bool SetSerialNumber(String serialNumber);
            [OneWay]
            void ResetNVRam();
            /// <summary>
            /// Depressurize is not OneWay, so the caller waits until the remote call returns,
            /// unlike ResetPump or AbortPump.
            /// </summary>
            void Depressurize();
            bool IsError { get; }
            bool IsInitializing { get; }

            /// <summary>
            /// IRemoteBSM names these SetVentValvePosition, MovePlunger and SetSwitchState.
            /// IRemoteBSM2 declares the same signatures with a 2 suffix.
            /// </summary>
            [OneWay]
            void SetVentValvePosition(ServerLibEnum.VHPVentValveState position);
            bool PerformStaticDecayTest2(float accumulatorTestPressure, float primaryTestPressure, ServerLibEnum.VHPRmtCmdPumpEnum pump);
            bool PerformDynamicLeakTest2(ServerLibEnum.VHPRmtCmdPumpEnum pump, float accumulatorTestPressure, float primaryTestPressure, bool oneHeadTest, bool systemTest, float testTimeMinutes);
            bool SupportsSystemLeakTest();
            /// <summary>
            /// The pump type is explicitly AcquityBSMServerLib's, and the unqualified
            /// VHPNewLeakTestEndPoints also resolves to that library rather than to the nested
            /// ServerLibEnum type. So this overload differs from PerformLeakTest2 only in those
            /// parameter types.
            /// </summary>
            bool PerformLeakTest(AcquityBSMServerLib.VHPRmtCmdPumpEnum whichPump, float accTargetPressure, float primeMinutes, VHPNewLeakTestEndPoints endPoint, float testRetriesMax);
            bool PerformLeakTest2(ServerLibEnum.VHPRmtCmdPumpEnum whichPump, float accTargetPressure, float primeMinutes, ServerLibEnum.VHPNewLeakTestEndPoints endPoint, float testRetriesMax);
            bool GetLeakTestResults(out string resultsXml);
            bool TellSMToExitDiagnosticMode();
            bool SetFlowRampRate(float flowRampRate);
            bool SetHighPressureLimit(float highPressureLimit);
            [OneWay]
            void MovePlunger(ServerLibEnum.VHPRmtCmdPumpEnum pump, ServerLibEnum.VHPRmtCmdPlungerEnum plunger, ServerLibEnum.VHPRmtCmdDirectionEnum plungerDirection);
            [OneWay]
            void SetSolventVolume(int id, float value);
            [OneWay]
            void SetSwitchState(ServerLibEnum.VHPEventType sw, bool bOn);
        }

        /// <summary>
        /// Stands alone, not derived from the other interfaces. Its SetFlow sends ramp and pressure
        /// limit in the same one-way call, while the two properties read or change those settings
        /// separately.
        /// </summary>
        public interface IRemoteAcquityBSM
        {
            [OneWay]
            void SetFlow(float flow, float percentA, float percentB, Solvents solventA, Solvents solventB, float flowRamp, float maxPressure);
            float HighPressureLimit { get; set; }
            float FlowRampRate { get; set; }
        }

        /// <summary>
        /// Holds nothing but nested enumerations and an empty constructor, which are referenced as
        /// ServerLibEnum.Name.
        /// </summary>
        public class ServerLibEnum
        {
            public ServerLibEnum()
            {
            }
            /// <summary>
            /// Values 1 to 4 are the four switch events, with the same numbers as BSMSwitches.
            /// </summary>
            public enum VHPEventType
            {
                VHPNoEvent = 0,
                VHPSwitch1Event = 1,
                VHPSwitch2Event = 2,
                VHPSwitch3Event = 3,
                VHPSwitch4Event = 4,
                VHPVentValveEvent = 5,
                VHPCMValve1_Event = 6,
                VHPCMValve2_Event = 7,
                VHPStartRunEvent = 8,
            };
            public enum VHPNewLeakTestEndPoints
            {
                VHPNewLeakTestEndPoint_VentValve = 0,
                VHPNewLeakTestEndPoint_Column = 1,
                VHPNewLeakTestEndPoint_ColumnThruSmNeedle = 2
            };
            /// <summary>
            /// Codes 0 to 6 are errors and setup failures. The ranges 7 to 12, 13 to 20, 21 to 28
            /// and 29 to 39 form four groups, each ending in its own Passed_ code, and 40 marks
            /// cancellation.
            /// </summary>
            public enum VHPNewLeakTestResults
            {
                VHPNewLeakTestResult_UnexpectedError = 0,
                VHPNewLeakTestResult_TestNotRun = 1,
                VHPNewLeakTestResult_Failed_SetComposition = 2,
                VHPNewLeakTestResult_Failed_SetSsv = 3,
                VHPNewLeakTestResult_Failed_SetSmInjectorValve = 4,
                VHPNewLeakTestResult_Failed_Priming = 5,
                VHPNewLeakTestResult_Failed_PrepareCylinders = 6,
      
                VHPNewLeakTestResult_Failed_CompressAcc = 7,
                VHPNewLeakTestResult_Failed_CompressAccTravelLimit = 8,
                VHPNewLeakTestResult_Failed_CompressAccFlowController = 9,
                VHPNewLeakTestResult_Failed_CompressAccBdc = 10,
                VHPNewLeakTestResult_Failed_CompressAccTdc = 11,
                VHPNewLeakTestResult_Passed_CompressAcc = 12,

                VHPNewLeakTestResult_Failed_MonitorAcc = 13,
                VHPNewLeakTestResult_Failed_MonitorAccCheckValve = 14,
                VHPNewLeakTestResult_Failed_MonitorAccFlowController = 15,
                VHPNewLeakTestResult_Failed_MonitorAccBdc = 16,
                VHPNewLeakTestResult_Failed_MonitorAccTdc = 17,
                VHPNewLeakTestResult_Failed_MonitorAccNegativeLeakRate = 18,
                VHPNewLeakTestResult_Failed_MonitorAccLeakRateMax = 19,
                VHPNewLeakTestResult_Passed_MonitorAcc = 20,

                VHPNewLeakTestResult_Failed_CompressPri = 21,
                VHPNewLeakTestResult_Failed_CompressPriTravelLimit = 22,
                VHPNewLeakTestResult_Failed_CompressPriFlowController = 23,
                VHPNewLeakTestResult_Failed_CompressPriBdcAcc = 24,
                VHPNewLeakTestResult_Failed_CompressPriTdcAcc = 25,
                VHPNewLeakTestResult_Failed_CompressPriBdcPri = 26,
                VHPNewLeakTestResult_Failed_CompressPriTdcPri = 27,
                VHPNewLeakTestResult_Passed_CompressPri = 28,
    
                VHPNewLeakTestResult_Failed_MonitorPri = 29,
                VHPNewLeakTestResult_Failed_MonitorPriFlowController = 30,
                VHPNewLeakTestResult_Failed_MonitorPriBdcAcc = 31,
                VHPNewLeakTestResult_Failed_MonitorPriTdcAcc = 32,
                VHPNewLeakTestResult_Failed_MonitorPriBdcPri = 33,
                VHPNewLeakTestResult_Failed_MonitorPriTdcPri = 34,
                VHPNewLeakTestResult_Failed_MonitorPriNegativeLeakRateAcc = 35,
                VHPNewLeakTestResult_Failed_MonitorPriLeakRateMaxAcc = 36,
                VHPNewLeakTestResult_Failed_MonitorPriNegativeLeakRatePri = 37,
                VHPNewLeakTestResult_Failed_MonitorPriLeakRateMaxPri = 38,
                VHPNewLeakTestResult_Passed_MonitorPri = 39,
                VHPNewLeakTestResult_TestCancelled = 40
            };
            public enum VHPRmtCmdDirectionEnum
            {
                VHPDirectionForward = 1,
                VHPDirectionBackward = 2
            };
            public enum VHPRmtCmdPlungerEnum
            {
                VHPLeftPlunger = 0,
                VHPRightPlunger = 1
            };
            public enum VHPRmtCmdPumpEnum
            {
                VHPPumpA = 1,
                VHPPumpB = 2
            };
            public enum VHPSealWashState
            {
                VHPSealWashOff = 1,
                VHPSealWashOn = 2,
                VHPSealWashPriming = 3,
            };
            /// <summary>
            /// Runs from 0 to 3, while Solvents runs from 0 to 4.
            /// </summary>
            public enum VHPSolventSelected
            {
                VHPSolventNone = 0,
                VHPSolvent1 = 1,
                VHPSolvent2 = 2,
                VHPSolventCurrent = 3
            };
            public enum VHPSwitchType
            {
                VHPSwitchOff = 0,
                VHPSwitchOn = 1,
                VHPSwitchPulse = 2,
                VHPSwitchToggle = 3,
                VHPSwitchNoChange = 4
            };
            public enum VHPVentValveState
            {
                VHPVentPosVent = 1,
                VHPVentPosSystem = 2,
                VHPVentPosClosed = 3,
                VHPVentNoChange = 4,
                VHPVentPosUnknown = 5
            };
        }
    }
}
