namespace Talrelor.ACQUITY {
    /// <summary>
    ///   Provides access to localizable resources for SOLVENT manager.
    ///   Resources specific to this instrument are found in BinarySolventManager.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BinarySolventManager {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BinarySolventManager() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrelor.DALLENOR.BinarySolventManager", typeof(BinarySolventManager).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ASM_ModuleInformationCaption {
            get {
                return ResourceManager.GetString("ASM_ModuleInformationCaption", resourceCulture);
            }
        }
        
        internal static string ASM_PumpAlreadyPrimingMessage {
            get {
                return ResourceManager.GetString("ASM_PumpAlreadyPrimingMessage", resourceCulture);
            }
        }
        
        internal static string ASMColumn {
            get {
                return ResourceManager.GetString("ASMColumn", resourceCulture);
            }
        }
        
        internal static string ASMFlowForm_SetFlowPrompt {
            get {
                return ResourceManager.GetString("ASMFlowForm_SetFlowPrompt", resourceCulture);
            }
        }
        
        internal static string ASMName {
            get {
                return ResourceManager.GetString("ASMName", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_AbsolutePressureSuffix {
            get {
                return ResourceManager.GetString("ASMSchematic_AbsolutePressureSuffix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_FlowUnits {
            get {
                return ResourceManager.GetString("ASMSchematic_FlowUnits", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_Minus15VPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_Minus15VPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_OutputPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_OutputPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_PercentUnits {
            get {
                return ResourceManager.GetString("ASMSchematic_PercentUnits", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_Plus15VPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_Plus15VPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_Plus24VGroundPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_Plus24VGroundPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_Plus24VPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_Plus24VPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_PressureOffsetPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_PressureOffsetPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_PressureRippleSuffix {
            get {
                return ResourceManager.GetString("ASMSchematic_PressureRippleSuffix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_ReferencePrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_ReferencePrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_ReleaseControlCaption {
            get {
                return ResourceManager.GetString("ASMSchematic_ReleaseControlCaption", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_ReleaseControlMessage {
            get {
                return ResourceManager.GetString("ASMSchematic_ReleaseControlMessage", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_SealWashRateUnits {
            get {
                return ResourceManager.GetString("ASMSchematic_SealWashRateUnits", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_SignalPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_SignalPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_SolventSelectACaption {
            get {
                return ResourceManager.GetString("ASMSchematic_SolventSelectACaption", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_SolventSelectBCaption {
            get {
                return ResourceManager.GetString("ASMSchematic_SolventSelectBCaption", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_SolventSelectPrompt {
            get {
                return ResourceManager.GetString("ASMSchematic_SolventSelectPrompt", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_VCCGroundPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_VCCGroundPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_VCCPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_VCCPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_VentValveCaption {
            get {
                return ResourceManager.GetString("ASMSchematic_VentValveCaption", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_VentValveEncodingPrefix {
            get {
                return ResourceManager.GetString("ASMSchematic_VentValveEncodingPrefix", resourceCulture);
            }
        }
        
        internal static string ASMSchematic_VoltUnits {
            get {
                return ResourceManager.GetString("ASMSchematic_VoltUnits", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_AlreadyDynamicLeakMessage {
            get {
                return ResourceManager.GetString("ASMTopForm_AlreadyDynamicLeakMessage", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_AlreadyStaticDecayMessage {
            get {
                return ResourceManager.GetString("ASMTopForm_AlreadyStaticDecayMessage", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_ASMPlotsTitle {
            get {
                return ResourceManager.GetString("ASMTopForm_ASMPlotsTitle", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_AutoZero {
            get {
                return ResourceManager.GetString("ASMTopForm_AutoZero", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_CreateLogEntry {
            get {
                return ResourceManager.GetString("ASMTopForm_CreateLogEntry", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuConfigure {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuConfigure", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuControl {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuControl", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuDynamicLeakTest {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuDynamicLeakTest", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuHeads {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuHeads", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuMaintain {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuMaintain", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuPlotProperties {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuPlotProperties", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuPrimeSealWash {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuPrimeSealWash", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuResetASM {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuResetASM", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuSetFlow {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuSetFlow", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuStaticDecayTest {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuStaticDecayTest", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuStopFlow {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuStopFlow", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuSysPrep {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuSysPrep", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuSysStartup {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuSysStartup", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuTroubleshoot {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuTroubleshoot", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuViewModuleInfo {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuViewModuleInfo", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_MenuWetPrime {
            get {
                return ResourceManager.GetString("ASMTopForm_MenuWetPrime", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_PressureRipplePrefix {
            get {
                return ResourceManager.GetString("ASMTopForm_PressureRipplePrefix", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_PrintPlot {
            get {
                return ResourceManager.GetString("ASMTopForm_PrintPlot", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_PumpedVolume {
            get {
                return ResourceManager.GetString("ASMTopForm_PumpedVolume", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_PumpedVolumeCaption {
            get {
                return ResourceManager.GetString("ASMTopForm_PumpedVolumeCaption", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_RearPanel {
            get {
                return ResourceManager.GetString("ASMTopForm_RearPanel", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_RearPanelCaption {
            get {
                return ResourceManager.GetString("ASMTopForm_RearPanelCaption", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_ResetPumpedVolume {
            get {
                return ResourceManager.GetString("ASMTopForm_ResetPumpedVolume", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_ResetVolumeCaption {
            get {
                return ResourceManager.GetString("ASMTopForm_ResetVolumeCaption", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_ResetVolumeMessage {
            get {
                return ResourceManager.GetString("ASMTopForm_ResetVolumeMessage", resourceCulture);
            }
        }
        
        internal static string ASMTopForm_SavePlotFile {
            get {
                return ResourceManager.GetString("ASMTopForm_SavePlotFile", resourceCulture);
            }
        }
        
        internal static string BSM_ModuleInformationCaption {
            get {
                return ResourceManager.GetString("BSM_ModuleInformationCaption", resourceCulture);
            }
        }
        
        internal static string BSMAutoZero_PumpA {
            get {
                return ResourceManager.GetString("BSMAutoZero_PumpA", resourceCulture);
            }
        }
        
        internal static string BSMAutoZero_PumpAvgFlow {
            get {
                return ResourceManager.GetString("BSMAutoZero_PumpAvgFlow", resourceCulture);
            }
        }
        
        internal static string BSMAutoZero_PumpB {
            get {
                return ResourceManager.GetString("BSMAutoZero_PumpB", resourceCulture);
            }
        }
        
        internal static string BSMAutoZero_PumpDiagnosis {
            get {
                return ResourceManager.GetString("BSMAutoZero_PumpDiagnosis", resourceCulture);
            }
        }
        
        internal static string BSMAutoZero_PumpSerialNumber {
            get {
                return ResourceManager.GetString("BSMAutoZero_PumpSerialNumber", resourceCulture);
            }
        }
        
        internal static string BSMAutoZero_PumpTemperature {
            get {
                return ResourceManager.GetString("BSMAutoZero_PumpTemperature", resourceCulture);
            }
        }
        
        internal static string BSMAutoZero_PumpZeroCounts {
            get {
                return ResourceManager.GetString("BSMAutoZero_PumpZeroCounts", resourceCulture);
            }
        }
        
        internal static string BSMAutoZero_ReciprocalMin {
            get {
                return ResourceManager.GetString("BSMAutoZero_ReciprocalMin", resourceCulture);
            }
        }
        
        internal static string BSMAutoZero_Title {
            get {
                return ResourceManager.GetString("BSMAutoZero_Title", resourceCulture);
            }
        }
        
        internal static string BSMCalLeakDetector_CalibrationValue {
            get {
                return ResourceManager.GetString("BSMCalLeakDetector_CalibrationValue", resourceCulture);
            }
        }
        
        internal static string BSMCalLeakDetector_Failed {
            get {
                return ResourceManager.GetString("BSMCalLeakDetector_Failed", resourceCulture);
            }
        }
        
        internal static string BSMCalLeakDetector_Heating {
            get {
                return ResourceManager.GetString("BSMCalLeakDetector_Heating", resourceCulture);
            }
        }
        
        internal static string BSMCalLeakDetector_No {
            get {
                return ResourceManager.GetString("BSMCalLeakDetector_No", resourceCulture);
            }
        }
        
        internal static string BSMCalLeakDetector_Passed {
            get {
                return ResourceManager.GetString("BSMCalLeakDetector_Passed", resourceCulture);
            }
        }
        
        internal static string BSMCalLeakDetector_SummaryTest {
            get {
                return ResourceManager.GetString("BSMCalLeakDetector_SummaryTest", resourceCulture);
            }
        }
        
        internal static string BSMCalLeakDetector_Title {
            get {
                return ResourceManager.GetString("BSMCalLeakDetector_Title", resourceCulture);
            }
        }
        
        internal static string BSMCalLeakDetector_Yes {
            get {
                return ResourceManager.GetString("BSMCalLeakDetector_Yes", resourceCulture);
            }
        }
        
        internal static string BSMControlPanel_DALLENORCaption {
            get {
                return ResourceManager.GetString("BSMControlPanel_DALLENORCaption", resourceCulture);
            }
        }
        
        internal static string BSMControlPanel_FlowUnits {
            get {
                return ResourceManager.GetString("BSMControlPanel_FlowUnits", resourceCulture);
            }
        }
        
        internal static string BSMControlPanel_MenuHelp {
            get {
                return ResourceManager.GetString("BSMControlPanel_MenuHelp", resourceCulture);
            }
        }
        
        internal static string BSMControlPanel_nDALLENORCaption {
            get {
                return ResourceManager.GetString("BSMControlPanel_nDALLENORCaption", resourceCulture);
            }
        }
        
        internal static string BSMControlPanel_NanoFlowUnits {
            get {
                return ResourceManager.GetString("BSMControlPanel_NanoFlowUnits", resourceCulture);
            }
        }
        
        internal static string BSMControlPanel_NotConnected {
            get {
                return ResourceManager.GetString("BSMControlPanel_NotConnected", resourceCulture);
            }
        }
        
        internal static string BSMControlPanel_PrimeSealWashCaption {
            get {
                return ResourceManager.GetString("BSMControlPanel_PrimeSealWashCaption", resourceCulture);
            }
        }
        
        internal static string BSMControlPanel_StartSealWashPrimeMessage {
            get {
                return ResourceManager.GetString("BSMControlPanel_StartSealWashPrimeMessage", resourceCulture);
            }
        }
        
        internal static string BSMControlPanel_SysPrep {
            get {
                return ResourceManager.GetString("BSMControlPanel_SysPrep", resourceCulture);
            }
        }
        
        internal static string BSMDiagFlowForm_CompositionRangeError {
            get {
                return ResourceManager.GetString("BSMDiagFlowForm_CompositionRangeError", resourceCulture);
            }
        }
        
        internal static string BSMDiagFlowForm_CompositionSumError {
            get {
                return ResourceManager.GetString("BSMDiagFlowForm_CompositionSumError", resourceCulture);
            }
        }
        
        internal static string BSMDiagFlowForm_FlowRangeError {
            get {
                return ResourceManager.GetString("BSMDiagFlowForm_FlowRangeError", resourceCulture);
            }
        }
        
        internal static string BSMDiagFlowForm_HeadCaption {
            get {
                return ResourceManager.GetString("BSMDiagFlowForm_HeadCaption", resourceCulture);
            }
        }
        
        internal static string BSMDiagFlowForm_InputNotValidNumber {
            get {
                return ResourceManager.GetString("BSMDiagFlowForm_InputNotValidNumber", resourceCulture);
            }
        }
        
        internal static string BSMDiagFlowForm_SystemCaption {
            get {
                return ResourceManager.GetString("BSMDiagFlowForm_SystemCaption", resourceCulture);
            }
        }
        
        internal static string BSMDiagFlowForm_SystemUnits {
            get {
                return ResourceManager.GetString("BSMDiagFlowForm_SystemUnits", resourceCulture);
            }
        }
        
        internal static string BSMDiagFlowForm_TotalFlowError {
            get {
                return ResourceManager.GetString("BSMDiagFlowForm_TotalFlowError", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_Accumulator {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_Accumulator", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_HeadPassed {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_HeadPassed", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_HighestPressure {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_HighestPressure", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_LeakRate {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_LeakRate", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_PercentOfStroke {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_PercentOfStroke", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_Primary {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_Primary", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_PumpAResultHeading {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_PumpAResultHeading", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_PumpBResultHeading {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_PumpBResultHeading", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_ReciprocalMin {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_ReciprocalMin", resourceCulture);
            }
        }
        
        internal static string BSMDynamicLeakTest_Title {
            get {
                return ResourceManager.GetString("BSMDynamicLeakTest_Title", resourceCulture);
            }
        }
        
        internal static string BSMFlowForm_A1 {
            get {
                return ResourceManager.GetString("BSMFlowForm_A1", resourceCulture);
            }
        }
        
        internal static string BSMFlowForm_A2 {
            get {
                return ResourceManager.GetString("BSMFlowForm_A2", resourceCulture);
            }
        }
        
        internal static string BSMFlowForm_B1 {
            get {
                return ResourceManager.GetString("BSMFlowForm_B1", resourceCulture);
            }
        }
        
        internal static string BSMFlowForm_B2 {
            get {
                return ResourceManager.GetString("BSMFlowForm_B2", resourceCulture);
            }
        }
        
        internal static string BSMFlowForm_FlowUnits {
            get {
                return ResourceManager.GetString("BSMFlowForm_FlowUnits", resourceCulture);
            }
        }
        
        internal static string BSMFlowForm_NanoFlowUnits {
            get {
                return ResourceManager.GetString("BSMFlowForm_NanoFlowUnits", resourceCulture);
            }
        }
        
        internal static string BSMLitersWarning {
            get {
                return ResourceManager.GetString("BSMLitersWarning", resourceCulture);
            }
        }
        
        internal static string BSMManualPlungerCtrl_Backward {
            get {
                return ResourceManager.GetString("BSMManualPlungerCtrl_Backward", resourceCulture);
            }
        }
        
        internal static string BSMManualPlungerCtrl_Forward {
            get {
                return ResourceManager.GetString("BSMManualPlungerCtrl_Forward", resourceCulture);
            }
        }
        
        internal static string BSMManualPlungerCtrl_Title {
            get {
                return ResourceManager.GetString("BSMManualPlungerCtrl_Title", resourceCulture);
            }
        }
        
        internal static string BSMName {
            get {
                return ResourceManager.GetString("BSMName", resourceCulture);
            }
        }
        
        internal static string BSMNanoControlPanel_BothSealWash {
            get {
                return ResourceManager.GetString("BSMNanoControlPanel_BothSealWash", resourceCulture);
            }
        }
        
        internal static string BSMNanoControlPanel_DefaultPumpARole {
            get {
                return ResourceManager.GetString("BSMNanoControlPanel_DefaultPumpARole", resourceCulture);
            }
        }
        
        internal static string BSMNanoControlPanel_DefaultPumpBRole {
            get {
                return ResourceManager.GetString("BSMNanoControlPanel_DefaultPumpBRole", resourceCulture);
            }
        }
        
        internal static string BSMNanoControlPanel_SealWashCaption {
            get {
                return ResourceManager.GetString("BSMNanoControlPanel_SealWashCaption", resourceCulture);
            }
        }
        
        internal static string BSMNanoControlPanel_SealWashPrompt {
            get {
                return ResourceManager.GetString("BSMNanoControlPanel_SealWashPrompt", resourceCulture);
            }
        }
        
        internal static string BSMSchematic_FlowUnits {
            get {
                return ResourceManager.GetString("BSMSchematic_FlowUnits", resourceCulture);
            }
        }
        
        internal static string BSMSchematicForm_ReturnControlCaption {
            get {
                return ResourceManager.GetString("BSMSchematicForm_ReturnControlCaption", resourceCulture);
            }
        }
        
        internal static string BSMSchematicForm_ReturnControlMessage {
            get {
                return ResourceManager.GetString("BSMSchematicForm_ReturnControlMessage", resourceCulture);
            }
        }
        
        internal static string BSMSchematicForm_SampleManagerNode {
            get {
                return ResourceManager.GetString("BSMSchematicForm_SampleManagerNode", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_Accumulator {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_Accumulator", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_DecayRate {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_DecayRate", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_FinalPressure {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_FinalPressure", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_HeadPassed {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_HeadPassed", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_LeakRate {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_LeakRate", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_PercentOfStroke {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_PercentOfStroke", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_Primary {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_Primary", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_PumpAResultHeading {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_PumpAResultHeading", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_PumpBResultHeading {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_PumpBResultHeading", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_ReciprocalMin {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_ReciprocalMin", resourceCulture);
            }
        }
        
        internal static string BSMStaticDecayTest_Title {
            get {
                return ResourceManager.GetString("BSMStaticDecayTest_Title", resourceCulture);
            }
        }
        
        internal static string BSMTopForm_AutoZero {
            get {
                return ResourceManager.GetString("BSMTopForm_AutoZero", resourceCulture);
            }
        }
        
        internal static string BSMTopForm_BSMPlotsTitle {
            get {
                return ResourceManager.GetString("BSMTopForm_BSMPlotsTitle", resourceCulture);
            }
        }
        
        internal static string BSMTopForm_MeasureLeakRate {
            get {
                return ResourceManager.GetString("BSMTopForm_MeasureLeakRate", resourceCulture);
            }
        }
        
        internal static string BSMTopForm_MenuResetBSM {
            get {
                return ResourceManager.GetString("BSMTopForm_MenuResetBSM", resourceCulture);
            }
        }
        
        internal static string BSMWetPrimeForm_A1 {
            get {
                return ResourceManager.GetString("BSMWetPrimeForm_A1", resourceCulture);
            }
        }
        
        internal static string BSMWetPrimeForm_A2 {
            get {
                return ResourceManager.GetString("BSMWetPrimeForm_A2", resourceCulture);
            }
        }
        
        internal static string BSMWetPrimeForm_B1 {
            get {
                return ResourceManager.GetString("BSMWetPrimeForm_B1", resourceCulture);
            }
        }
        
        internal static string BSMWetPrimeForm_B2 {
            get {
                return ResourceManager.GetString("BSMWetPrimeForm_B2", resourceCulture);
            }
        }
        
        internal static string BSMWetPrimeForm_Caption {
            get {
                return ResourceManager.GetString("BSMWetPrimeForm_Caption", resourceCulture);
            }
        }
        
        internal static string BSMWetPrimeForm_SolventSelectionError {
            get {
                return ResourceManager.GetString("BSMWetPrimeForm_SolventSelectionError", resourceCulture);
            }
        }
        
        internal static string Diagnostic_HideResults {
            get {
                return ResourceManager.GetString("Diagnostic_HideResults", resourceCulture);
            }
        }
        
        internal static string Diagnostic_Passed {
            get {
                return ResourceManager.GetString("Diagnostic_Passed", resourceCulture);
            }
        }
        
        internal static string Diagnostic_ResultTitle {
            get {
                return ResourceManager.GetString("Diagnostic_ResultTitle", resourceCulture);
            }
        }
        
        internal static string Diagnostic_ResultTitleASM {
            get {
                return ResourceManager.GetString("Diagnostic_ResultTitleASM", resourceCulture);
            }
        }
        
        internal static string Diagnostic_ResultTitleBSM {
            get {
                return ResourceManager.GetString("Diagnostic_ResultTitleBSM", resourceCulture);
            }
        }
        
        internal static string Diagnostic_ShowResults {
            get {
                return ResourceManager.GetString("Diagnostic_ShowResults", resourceCulture);
            }
        }
        
        internal static string InteractiveDisplayName {
            get {
                return ResourceManager.GetString("InteractiveDisplayName", resourceCulture);
            }
        }
        
        internal static string Menu_ResetNVRam {
            get {
                return ResourceManager.GetString("Menu_ResetNVRam", resourceCulture);
            }
        }
        
        internal static string PerformanceName {
            get {
                return ResourceManager.GetString("PerformanceName", resourceCulture);
            }
        }
        
        internal static string Pump_FlowUnits_MicPerMin {
            get {
                return ResourceManager.GetString("Pump_FlowUnits_MicPerMin", resourceCulture);
            }
        }
        
        internal static string Pump_FlowUnits_MillPerMin {
            get {
                return ResourceManager.GetString("Pump_FlowUnits_MillPerMin", resourceCulture);
            }
        }
        
        internal static string ResetNVRam_Caption {
            get {
                return ResourceManager.GetString("ResetNVRam_Caption", resourceCulture);
            }
        }
        
        internal static string ResetNVRam_CyclePower {
            get {
                return ResourceManager.GetString("ResetNVRam_CyclePower", resourceCulture);
            }
        }
        
        internal static string ResetNVRam_Warning {
            get {
                return ResourceManager.GetString("ResetNVRam_Warning", resourceCulture);
            }
        }
        
        internal static string SerialNumberFormat {
            get {
                return ResourceManager.GetString("SerialNumberFormat", resourceCulture);
            }
        }
        
        internal static string SolventAPrefix {
            get {
                return ResourceManager.GetString("SolventAPrefix", resourceCulture);
            }
        }
        
        internal static string SolventBPrefix {
            get {
                return ResourceManager.GetString("SolventBPrefix", resourceCulture);
            }
        }
        
        internal static string StateDelimiter {
            get {
                return ResourceManager.GetString("StateDelimiter", resourceCulture);
            }
        }
        
        internal static string UniversalLeakTest_Start {
            get {
                return ResourceManager.GetString("UniversalLeakTest_Start", resourceCulture);
            }
        }
        
        internal static string UniversalLeakTest_Stop {
            get {
                return ResourceManager.GetString("UniversalLeakTest_Stop", resourceCulture);
            }
        }
    }
}
