/*
 * Declares what a client needs from the BSM server: its version and initialization state, and
 * pump-level work on it. That work covers leak, decay and dynamic tests with their results,
 * plunger moves, the vent valve, switch states, the flow ramp, the pressure limit and solvent
 * volume. Eight of the calls return a bool; the solvent volume, vent valve, plunger and switch
 * calls return nothing.
 */
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
  {
    public interface IBSMFormManagerCompatibility
      {
      bool IsServer140 { get; }
      bool IsServer160(bool orLater);
      bool IsServer171(bool orLater);
      string ClientVersion { get; }
      string ServerVersion { get; }
      bool IsInitializing { get; }

      bool SupportsSystemLeakTest();
      bool PerformLeakTest(ServerLibEnum.VHPRmtCmdPumpEnum whichPump, float accTargetPressure,
                           float primeMinutes, ServerLibEnum.VHPNewLeakTestEndPoints endPoint,
                           float testRetriesMax);
      bool TellSMToExitDiagnosticMode();
      bool SetFlowRampRate(float flowRampRate);
      bool SetHighPressureLimit(float highPressureLimit);
      void SetSolventVolume(int id, float value);

      void SetVentValvePosition(ServerLibEnum.VHPVentValveState position);
      bool PerformStaticDecayTest(float accumulatorTestPressure, float primaryTestPressure, ServerLibEnum.VHPRmtCmdPumpEnum pump);
      bool PerformDynamicLeakTest(ServerLibEnum.VHPRmtCmdPumpEnum pump, float accumulatorTestPressure,
                                      float primaryTestPressure, bool oneHeadTest, bool systemTest,
                                      float testTimeMinutes);
      /// <summary>
      /// The results come back as XML text through the out parameter, separate from the bool
      /// return.
      /// </summary>
      bool GetLeakTestResults(out string resultsXml);

      void MovePlunger(ServerLibEnum.VHPRmtCmdPumpEnum pump, ServerLibEnum.VHPRmtCmdPlungerEnum plunger,
                       ServerLibEnum.VHPRmtCmdDirectionEnum plungerDirection);

      void SetSwitchState(ServerLibEnum.VHPEventType sw, bool bOn);

      }
  }
