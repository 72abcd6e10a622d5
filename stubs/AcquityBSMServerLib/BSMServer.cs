// Stand-in for the binary solvent manager and its instrument control server (the COM library
// AcquityBSMServerLib), which are a device and the maker's server and are not here. It keeps
// what it is sent and reports it in its status and configuration XML; a diagnostic test runs
// for TestSeconds and its results come from the values it was started with. Its ICS version,
// firmware, nano scale and 18K class are settings: values IcsVersion, FirmwareVersion, Scale and
// Is18K under the pump's configuration key, Software\Talrelor\Instruments\<type>\Configurations\<id>.
//
// The tests' model. A pump head held at a test pressure p loses DecayPerMinute of it each minute
// (decay rate p * DecayPerMinute psi/min, leak rate UlPerPsi uL for each psi lost); a head passes
// the static decay, dynamic leak and leak tests while its decay rate stays at or under
// MaxDecayRate, i.e. up to the seals' rating of 15000 psi. The primary head is tested at the
// accumulator's pressure when it is given none. The degasser health check passes when the lines
// are primed for at least DegasserPrimeMinutes, the time the degasser takes to pull its vacuum
// down to its set point; otherwise it fails with alarm 57 (failed to reach its set point). The
// leak detector's calibration is its dry signal against its reference; it fails while the
// detector is disabled (no signal).
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Xml;
using INSTRUMENTIFCLib;
using Microsoft.Win32;
using Talrelor.ACQUITY;

namespace AcquityBSMServerLib
{
    public enum VHPRmtCmdPumpEnum { VHPPumpA = 1, VHPPumpB = 2 }

    public enum VHPNewLeakTestEndPoints
    {
        VHPNewLeakTestEndPoint_VentValve = 0,
        VHPNewLeakTestEndPoint_Column = 1,
        VHPNewLeakTestEndPoint_ColumnThruSmNeedle = 2,
    }

    public interface IBSMDiagnostics
    {
        void PerformStaticDecayTest(float accumulatorTestPressure, float primaryTestPressure, int pump);
        void GetStaticDecayTestResults(out string resultsXml);
        void PerformDynamicLeakTest(int pump, float accumulatorTestPressure, float primaryTestPressure, sbyte oneHeadTest, sbyte systemTest, float testTimeMinutes);
        void GetDynamicLeakTestResults(out string resultsXml);
        void SupportsSystemLeakTest(out sbyte supports);
        void PerformLeakTest(int pump, float accTargetPressure, float primeMinutes, int endPoint, float testRetriesMax);
        void GetLeakTestResults(out string resultsXml);
        void PerformDegasserHealthCheckTest(float pumpASolvent, float pumpBSolvent, float primeDuration);
        void GetDegasserHealthCheckTestResults(out string resultsXml);
        void TellSMToExitDiagnosticMode();
        void SetFlowRampRate(float flowRampRate);
        void SetHighPressureLimit(float highPressureLimit);
    }

    public class BSMServerClass : IInstrument3, IConsoleSupport, IBSMDiagnostics
    {
        const string Ics = "AcquityBSM";
        public static double TestSeconds = 3;
        /// <summary>Pressure in psi for each mL/min of flow through the column.</summary>
        const float PsiPerFlow = 2500f;
        const double DecayPerMinute = 0.01, UlPerPsi = 0.0002, MaxDecayRate = 150, DegasserPrimeMinutes = 2;
        const double SignalVolts = 1.20, ReferenceVolts = 2.50;

        readonly object sync = new object();
        readonly Timer clock;
        DateTime lastTick = DateTime.UtcNow;

        string id = "", serialNumber = "";
        string icsVersion = "1.71.0", firmwareVersion = "1.71", scale = "ScaleNormal_0", is18K = "false";
        string exclusiveClient;
        float flow, compositionA = 100, compositionB, rampRate = 0.45f, highPressureLimit = 15000;
        int solventA = 1, solventB = 1, ventValve = 2, sealWash = 2, leakDetectorConfig = 2;
        double litersPumped, litersPumpedThreshold = 1000;
        readonly bool[] switches = new bool[4];
        readonly float[] solventVolume = new float[5], solventThreshold = new float[5], solventCapacity = new float[5];
        static readonly string[] trackers = { "A1", "A2", "B1", "B2", "Waste" }; // the solvent trackers' ids 0-4
        int plungerMoves;
        readonly string[] plungers = { "", "", "", "" }; // last manual move of A left, A right, B left, B right

        // The function running now, when it ends, and the results it leaves behind.
        string function = "FunctionNone_1000", functionText = "FunctionTextIDNone_0";
        DateTime functionEnds = DateTime.MaxValue;
        Func<string> finishFunction;
        string staticDecayResults = "", dynamicLeakResults = "", leakTestResults = "", degasserResults = "";
        string autoZeroResults = "", leakDetectorCalibration = "";

        public BSMServerClass()
        {
            clock = new Timer(Tick, null, 1000, 1000);
        }

        static string Enumeration(string type, string id)
        {
            return AcquityResources.GetICSEnumeration(Ics, type, id);
        }

        static string F(double value, int decimals)
        {
            return value.ToString("F" + decimals, CultureInfo.InvariantCulture);
        }

        void Tick(object unused)
        {
            lock (sync)
            {
                DateTime now = DateTime.UtcNow;
                litersPumped += flow * (now - lastTick).TotalMinutes / 1000.0;
                lastTick = now;
                if (now >= functionEnds)
                    EndFunction();
            }
        }

        void StartFunction(string functionId, string textId, double seconds, Func<string> finish)
        {
            function = functionId;
            functionText = textId;
            functionEnds = DateTime.UtcNow.AddSeconds(seconds);
            finishFunction = finish;
        }

        // The finish may leave a function text behind.
        void EndFunction()
        {
            Func<string> finish = finishFunction;
            finishFunction = null;
            function = "FunctionNone_1000";
            functionText = "FunctionTextIDNone_0";
            functionEnds = DateTime.MaxValue;
            if (finish != null)
                finish();
        }

        bool Running { get { return function != "FunctionNone_1000"; } }

        // IInstrument

        public void Identify(string id, int timeout)
        {
            this.id = id;
            int hash = id.IndexOf('#');
            serialNumber = hash > 0 ? id.Substring(hash + 1) : id;
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(string.Format(
                    @"Software\Talrelor\Instruments\{0}\Configurations\{1}", hash > 0 ? id.Substring(0, hash) : id, id)))
                {
                    if (key != null)
                    {
                        icsVersion = (string)key.GetValue("IcsVersion", icsVersion);
                        firmwareVersion = (string)key.GetValue("FirmwareVersion", firmwareVersion);
                        scale = (string)key.GetValue("Scale", scale);
                        is18K = (string)key.GetValue("Is18K", is18K);
                    }
                }
            }
            catch (Exception)
            {
            }
            Instruments.Add(id, this);
        }

        public void RequestExclusive(string client, out sbyte granted)
        {
            lock (sync)
            {
                granted = (sbyte)(exclusiveClient == null || exclusiveClient == client ? 1 : 0);
                if (granted != 0)
                    exclusiveClient = client;
            }
        }

        public void ReleaseExclusive()
        {
            lock (sync) exclusiveClient = null;
        }

        public void GetConfiguration(out string configurationXml)
        {
            GetConfigurationDetail(out configurationXml);
        }

        /// <summary>
        /// The configuration XML, packed two ASCII characters to a string character as the
        /// instrument control server sends it.
        /// </summary>
        public void GetConfigurationDetail(out string configurationXml)
        {
            string xml;
            lock (sync)
            {
                xml = string.Format("<BSMConfiguration><SerialNumber>{0}</SerialNumber><FirmwareVersion>{1}</FirmwareVersion>" +
                    "<Checksum>{2:X4}</Checksum><IcsVersion>{3}</IcsVersion><Scale>{4}</Scale><Is18K>{5}</Is18K></BSMConfiguration>",
                    SecurityElementEscape(serialNumber), firmwareVersion, Checksum(firmwareVersion), icsVersion, scale, is18K);
            }
            if (xml.Length % 2 != 0)
                xml += " ";
            byte[] ascii = Encoding.ASCII.GetBytes(xml);
            configurationXml = Encoding.Unicode.GetString(ascii);
        }

        static string SecurityElementEscape(string s)
        {
            return System.Security.SecurityElement.Escape(s);
        }

        static int Checksum(string s)
        {
            int sum = 0;
            foreach (char c in s)
                sum = (sum * 31 + c) & 0xFFFF;
            return sum;
        }

        public void GetStatusDetail(out _InstrStatus status, out sbyte isConsoleExclusive, out string statusXml)
        {
            lock (sync)
            {
                status = Running ? _InstrStatus._InstrStatus_BUSY : _InstrStatus._InstrStatus_AVAILABLE;
                isConsoleExclusive = (sbyte)(exclusiveClient == "Console" ? 1 : 0);
                statusXml = StatusXml();
            }
        }

        float Pressure
        {
            get { return Math.Min(flow * PsiPerFlow, highPressureLimit); }
        }

        // A disabled leak detector gives no signal.
        double LeakSignal
        {
            get { return leakDetectorConfig == 2 ? SignalVolts : 0; }
        }

        string StatusXml()
        {
            float pressure = Pressure;
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("BSMStatus");
                w.WriteElementString("State", Enumeration("tSystemState", Running ? "SystemStateRunning_4" : "SystemStateIdle_1"));
                w.WriteElementString("Function", Enumeration("tFunction", function));
                w.WriteElementString("FunctionTextID", Enumeration("tFunctionTextID", functionText));
                w.WriteElementString("FunctionText", Enumeration("tFunctionTextID", functionText));
                w.WriteElementString("IsExclusive", exclusiveClient != null ? "true" : "false");
                w.WriteElementString("FlowUnits", Enumeration("tFlowUnits", "FlowUnits_mL"));
                w.WriteElementString("Flow", F(flow, 3));
                w.WriteElementString("FlowA", F(flow * compositionA / 100, 3));
                w.WriteElementString("FlowB", F(flow * compositionB / 100, 3));
                w.WriteElementString("MeasFlowA", F(flow * compositionA / 100, 3));
                w.WriteElementString("MeasFlowB", F(flow * compositionB / 100, 3));
                w.WriteElementString("CompositionA", F(compositionA, 1));
                w.WriteElementString("CompositionB", F(compositionB, 1));
                w.WriteElementString("SolventSelectA", solventA.ToString());
                w.WriteElementString("SolventSelectB", solventB.ToString());
                w.WriteElementString("ASolventName", "A" + solventA);
                w.WriteElementString("BSolventName", "B" + solventB);
                w.WriteElementString("Pressure", F(pressure, 0));
                foreach (string head in new[] { "A", "B" })
                {
                    w.WriteElementString("Pressure" + head + "Left", F(pressure, 0));
                    w.WriteElementString("Pressure" + head + "Right", F(pressure, 0));
                    w.WriteElementString("Pressure" + head + "LeftOffset", "0");
                    w.WriteElementString("Pressure" + head + "RightOffset", "0");
                    w.WriteElementString("PressureRipple" + head + "Min", F(pressure * 0.99, 0));
                    w.WriteElementString("PressureRipple" + head + "Max", F(pressure * 1.01, 0));
                    w.WriteElementString("PressureRipple" + head + "Delta", F(pressure * 0.02, 0));
                    w.WriteElementString("Compressability" + head, "0.50");
                    w.WriteElementString("CDRatio" + head, "1.00");
                }
                w.WriteElementString("SealWashRate", sealWash == 3 ? "20.0" : sealWash == 2 ? "2.0" : "0.0");
                w.WriteElementString("SealWashState", Enumeration("tSealWashState", sealWash == 3 ? "SealWashStatePriming_3" : sealWash == 2 ? "SealWashStateOn_2" : "SealWashStateOff_1"));
                w.WriteElementString("VentState", Enumeration("tVentState", ventValve == 1 ? "ValveStateVent_1" : ventValve == 3 ? "ValveStateClosed_3" : "ValveStateSystem_2"));
                w.WriteElementString("VentValveEncoder", ventValve.ToString());
                w.WriteElementString("LedState", Running ? "Flashing" : flow > 0 ? "On" : "Off");
                w.WriteStartElement("LedAlarm");
                w.WriteElementString("Text", "");
                w.WriteElementString("Type", "");
                w.WriteElementString("TypeValue", "0");
                w.WriteEndElement();
                w.WriteElementString("LitersPumped", F(litersPumped, 3));
                w.WriteElementString("LitersPumpedThreshold", F(litersPumpedThreshold, 3));
                w.WriteElementString("DegasserPressure", "0.50");
                w.WriteElementString("DegasserState", "OK");
                w.WriteElementString("DegasserHealthCheckStatus", Enumeration("tDegasserHealthCheckState", "DegasserHealthCheckStateNotRecommended_1"));
                w.WriteElementString("LeakDetectorState", Enumeration("tLeakDetectorState", "LeakDetectorState_2"));
                w.WriteElementString("LeakDetectorConfig", Enumeration("tLeakDetectorConfig", leakDetectorConfig == 2 ? "LeakDetectorConfig_2" : "LeakDetectorConfig_1"));
                w.WriteElementString("LeakDetectorSignalVolts", F(LeakSignal, 2));
                w.WriteElementString("LeakDetectorReferenceVolts", F(ReferenceVolts, 2));
                w.WriteElementString("LeakDetectorOutputVolts", F(ReferenceVolts - LeakSignal, 2));
                for (int i = 0; i < 4; i++)
                {
                    w.WriteElementString("Switch" + (i + 1), Enumeration("tParameter1", switches[i] ? "Parameter1On_1A" : "Parameter1Off_0A"));
                    w.WriteElementString("Input" + (i + 1), Enumeration("tParameter1", "Parameter1Off_0A"));
                }
                w.WriteElementString("P24VDC", "24.0");
                w.WriteElementString("P24VDCGround", "0.0");
                w.WriteElementString("P15VDC", "15.0");
                w.WriteElementString("N15VDC", "-15.0");
                w.WriteElementString("VCC", "5.0");
                w.WriteElementString("VCCGround", "0.0");
                w.WriteElementString("PlungerMoves", plungerMoves.ToString());
                for (int i = 0; i < trackers.Length; i++)
                {
                    w.WriteElementString("TrackerVolume" + trackers[i], F(solventVolume[i], 2));
                    w.WriteElementString("TrackerThreshold" + trackers[i], F(solventThreshold[i], 2));
                    w.WriteElementString("TrackerVolumeCapacity" + trackers[i], F(solventCapacity[i], 2));
                }
                for (int i = 0; i < 4; i++)
                    w.WriteElementString("Plunger" + "AB"[i / 2] + (i % 2 == 0 ? "Left" : "Right"), plungers[i]);
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        public void Stop(_InstrStopType stopType)
        {
            lock (sync)
            {
                flow = 0;
                if (Running)
                {
                    finishFunction = null;
                    EndFunction();
                }
            }
        }

        public void RunFunctions(string functionsXml)
        {
            XmlDocument doc = Load(functionsXml);
            XmlNode node = doc.SelectSingleNode("//Pump/Flow");
            if (node != null && node.InnerText == "Off")
                Stop(_InstrStopType._InstrumentStop_InstrumentStop);
        }

        /// <summary>
        /// Applies the initial conditions of an instrument method: the first gradient row.
        /// </summary>
        public void SetupMethod(string methodXml, sbyte applyInitialConditions, sbyte doNotRunEvents, string methodParametersXml)
        {
            XmlDocument doc = Load(methodXml);
            lock (sync)
            {
                flow = Number(doc, "//GradientTable/GradientRow/Flow", flow);
                compositionA = Number(doc, "//GradientTable/GradientRow/CompositionA", compositionA);
                compositionB = Number(doc, "//GradientTable/GradientRow/CompositionB", compositionB);
                solventA = (int)Number(doc, "//FlowSourceA", solventA);
                solventB = (int)Number(doc, "//FlowSourceB", solventB);
            }
        }

        static XmlDocument Load(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            return doc;
        }

        static float Number(XmlNode doc, string xpath, float defaultValue)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            float value;
            return node != null && float.TryParse(node.InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        // IInstrument3

        public void GetContext(out string context)
        {
            context = id;
        }

        /// <summary>
        /// Takes a single property or a group of properties.
        /// </summary>
        public void SetProperty(string propertyXml)
        {
            XmlDocument doc = Load(propertyXml);
            string group = doc.DocumentElement.GetAttribute("group");
            lock (sync)
            {
                switch (group)
                {
                    case "SetFlow":
                        flow = Number(doc, "//Property[@name='flow']", flow);
                        compositionA = Number(doc, "//Property[@name='compositionA']", compositionA);
                        compositionB = Number(doc, "//Property[@name='compositionB']", compositionB);
                        solventA = (int)Number(doc, "//Property[@name='solventA']", solventA);
                        solventB = (int)Number(doc, "//Property[@name='solventB']", solventB);
                        return;
                    case "MovePlunger":
                        plungerMoves++;
                        plungers[((int)Number(doc, "//Property[@name='pump']", 1) - 1) * 2 + (int)Number(doc, "//Property[@name='plunger']", 0)] =
                            Number(doc, "//Property[@name='direction']", 1) == 1 ? "Forward" : "Backward";
                        return;
                    case "SetSolventVolume":
                    case "SetSolventThreshold":
                    case "SetSolventVolumeCapacity":
                        float[] target = group == "SetSolventVolume" ? solventVolume : group == "SetSolventThreshold" ? solventThreshold : solventCapacity;
                        target[(int)Number(doc, "//Property[@name='id']", 0)] = Number(doc, "//Property[@name='value']", 0);
                        return;
                }
                XmlElement p = (XmlElement)doc.SelectSingleNode("//Property");
                float value;
                float.TryParse(p.InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                switch (p.GetAttribute("name"))
                {
                    case "ventValvePosition": if (value >= 1 && value <= 3) ventValve = (int)value; break;
                    case "litersPumpedThreshold": litersPumpedThreshold = value; break;
                    case "litersPumped": litersPumped = value; break;
                    case "sealWashPumpState": sealWash = (int)value; break;
                    case "leakDetectConfig": leakDetectorConfig = value != 0 ? 2 : 1; break;
                    case "switch1State": switches[0] = value != 0; break;
                    case "switch2State": switches[1] = value != 0; break;
                    case "switch3State": switches[2] = value != 0; break;
                }
            }
        }

        static string Parameter(XmlDocument doc, string name)
        {
            XmlNode node = doc.SelectSingleNode(string.Format("//Parameter[@name='{0}']", name));
            return node == null ? null : node.InnerText;
        }

        public void RunDiagnostics(string diagnosticXml, out sbyte status)
        {
            XmlDocument doc = Load(diagnosticXml);
            status = 1;
            lock (sync)
            {
                switch (doc.DocumentElement.GetAttribute("name"))
                {
                    case "PrimePump":
                        float minutes = Number(doc, "//Parameter[@name='duration']", 0);
                        int a = (int)Number(doc, "//Parameter[@name='solventA']", 0);
                        int b = (int)Number(doc, "//Parameter[@name='solventB']", 0);
                        if (a > 0) solventA = a;
                        if (b > 0) solventB = b;
                        StartFunction("FunctionPriming_1002", "FunctionTextIDPriming_300", minutes * 60, null);
                        break;
                    case "SysPrep":
                        bool primeSealWash = Parameter(doc, "primeSealWash") == "true";
                        if (primeSealWash)
                            sealWash = 3;
                        int finalA = (int)Number(doc, "//Parameter[@name='secondA']", 0);
                        int finalB = (int)Number(doc, "//Parameter[@name='secondB']", 0);
                        StartFunction("FunctionSysPrep_1009", "FunctionTextIDPriming_300", Math.Max(Number(doc, "//Parameter[@name='primeTime']", 0) * 60, TestSeconds), () =>
                        {
                            if (finalA == 1 || finalA == 2) solventA = finalA;
                            if (finalB == 1 || finalB == 2) solventB = finalB;
                            if (primeSealWash) sealWash = 2;
                            return null;
                        });
                        break;
                    case "AutoZero":
                        autoZeroResults = string.Format("<AutoZeroResults><PumpA>{0}</PumpA><PumpB>{1}</PumpB><Passed>true</Passed></AutoZeroResults>",
                            Parameter(doc, "a"), Parameter(doc, "b"));
                        break;
                    case "CalibrateLeakDetector":
                        StartFunction("FunctionCalibrateLeakDetector_1005", "FunctionTextIDTestRunning_330", TestSeconds, () =>
                            leakDetectorCalibration = string.Format("<LeakDetectorCalibration><LeakDetPassed>{0}</LeakDetPassed><LeakDetectCalValue>{1}</LeakDetectCalValue></LeakDetectorCalibration>",
                                LeakSignal > 0 ? "true" : "false", F(ReferenceVolts - LeakSignal, 2)));
                        break;
                    case "SystemLeakTest":
                        float setPressure = Number(doc, "//Parameter[@name='setPressure']", 0);
                        StartFunction("FunctionLeakTest_1011", "FunctionTextIDTestRunning_330", TestSeconds, () =>
                            leakTestResults = string.Format("<LeakTestResults><TestPressure>{0}</TestPressure><Passed>true</Passed></LeakTestResults>", F(setPressure, 0)));
                        break;
                    default:
                        status = 0;
                        break;
                }
            }
        }

        public void GetPostDiagReport(string name, out string reportXml)
        {
            lock (sync)
                reportXml = name == "AutoZero" ? autoZeroResults : name == "CalibrateLeakDetector" ? leakDetectorCalibration : "";
        }

        public void ResetInstrument()
        {
            lock (sync)
            {
                flow = 0;
                finishFunction = null;
                EndFunction();
                exclusiveClient = null;
            }
        }

        public void ResetNVRam()
        {
            lock (sync)
            {
                litersPumped = 0;
                litersPumpedThreshold = 1000;
                rampRate = 0.45f;
                highPressureLimit = 15000;
            }
        }

        public void GetDiagnosticData(out string diagnosticXml)
        {
            lock (sync)
                diagnosticXml = string.Format("<DiagnosticData><SerialNumber>{0}</SerialNumber><LitersPumped>{1}</LitersPumped>" +
                    "<LitersPumpedThreshold>{2}</LitersPumpedThreshold><PlungerMoves>{3}</PlungerMoves></DiagnosticData>",
                    SecurityElementEscape(serialNumber), F(litersPumped, 3), F(litersPumpedThreshold, 3), plungerMoves);
        }

        public void SetSerialNumber(string serialNumber)
        {
            lock (sync) this.serialNumber = serialNumber;
        }

        public void VisualID(int seconds)
        {
        }

        // IBSMDiagnostics: each test raises a pump's heads to the test pressure; see the model at the top.

        static bool Passes(double pressure)
        {
            return pressure * DecayPerMinute <= MaxDecayRate;
        }

        // One head's results at test pressure p: its decay over a minute's hold and the leak that means.
        static string Head(string prefix, double p)
        {
            double decay = p * DecayPerMinute, leak = decay * UlPerPsi;
            return string.Format(CultureInfo.InvariantCulture,
                "<{0}HighestPressure>{1:F0}</{0}HighestPressure><{0}FinalPressure>{2:F0}</{0}FinalPressure><{0}DecayRatePSIpMIN>{3:F1}</{0}DecayRatePSIpMIN>" +
                "<{0}LeakRateNLpMIN>{4:F1}</{0}LeakRateNLpMIN><{0}InferredLeakRateUlPerMin>{5:F3}</{0}InferredLeakRateUlPerMin><{0}PctOfStroke>{6:F1}</{0}PctOfStroke><{0}Diagnosis>{7}</{0}Diagnosis>",
                prefix, p, p - decay, decay, leak * 1000, leak, p / 400, Passes(p) ? "" : "Leak rate over limit");
        }

        static string DecayResults(string root, int pump, float accumulatorPressure, float primaryPressure)
        {
            return string.Format("<{0}><ResultsPumpA>{1}</ResultsPumpA><ResultsPumpB>{2}</ResultsPumpB>{3}{4}</{0}>", root, pump != 2 ? "true" : "false",
                pump == 2 ? "true" : "false", Head("Acc", accumulatorPressure), Head("Pri", primaryPressure > 0 ? primaryPressure : accumulatorPressure));
        }

        public void PerformStaticDecayTest(float accumulatorTestPressure, float primaryTestPressure, int pump)
        {
            lock (sync)
                StartFunction("FunctionStaticDecayTest_1003", "FunctionTextIDTestRunning_330", TestSeconds, () =>
                    staticDecayResults = DecayResults("AcquityBSMStaticDecayTest", pump, accumulatorTestPressure, primaryTestPressure));
        }

        public void GetStaticDecayTestResults(out string resultsXml)
        {
            lock (sync) resultsXml = staticDecayResults;
        }

        public void PerformDynamicLeakTest(int pump, float accumulatorTestPressure, float primaryTestPressure, sbyte oneHeadTest, sbyte systemTest, float testTimeMinutes)
        {
            lock (sync)
                StartFunction("FunctionDynamicLeakTest_1004", "FunctionTextIDTestRunning_330", TestSeconds, () =>
                    dynamicLeakResults = DecayResults("AcquityBSMDynamicLeakTest", pump, accumulatorTestPressure, primaryTestPressure));
        }

        public void GetDynamicLeakTestResults(out string resultsXml)
        {
            lock (sync) resultsXml = dynamicLeakResults;
        }

        public void SupportsSystemLeakTest(out sbyte supports)
        {
            supports = 1;
        }

        // Each head reports it was compressed, then its monitoring passed or its leak rate was over the limit.
        public void PerformLeakTest(int pump, float accTargetPressure, float primeMinutes, int endPoint, float testRetriesMax)
        {
            bool passes = Passes(accTargetPressure);
            int monitorAcc = passes ? 20 : 19, monitorPri = passes ? 39 : 38;
            double leak = accTargetPressure * DecayPerMinute * UlPerPsi * 1000;
            lock (sync)
                StartFunction("FunctionLeakTest_1011", "FunctionTextIDTestRunning_330", TestSeconds, () =>
                    leakTestResults = string.Format(CultureInfo.InvariantCulture,
                        "<AcquityBSMLeakTest><Pump>{0}</Pump><EndPoint>{1}</EndPoint><AccTargetPressure>{2:F0}</AccTargetPressure>" +
                        "<AccLeakRateNLpMIN>{3:F1}</AccLeakRateNLpMIN><PriLeakRateNLpMIN>{3:F1}</PriLeakRateNLpMIN><Result>12</Result><Result>{4}</Result><Result>28</Result><Result>{5}</Result></AcquityBSMLeakTest>",
                        pump, endPoint, accTargetPressure, leak, monitorAcc, monitorPri));
        }

        public void GetLeakTestResults(out string resultsXml)
        {
            lock (sync) resultsXml = leakTestResults;
        }

        public void PerformDegasserHealthCheckTest(float pumpASolvent, float pumpBSolvent, float primeDuration)
        {
            bool passed = primeDuration >= DegasserPrimeMinutes;
            lock (sync)
            {
                if (pumpASolvent > 0) solventA = (int)pumpASolvent;
                if (pumpBSolvent > 0) solventB = (int)pumpBSolvent;
                StartFunction("FunctionPriming_1002", "FunctionTextIDDegasserTestRunning_340", TestSeconds, () =>
                {
                    if (passed)
                        functionText = "FunctionTextIDDegasserTestSuccess_342";
                    return degasserResults = string.Format("<AcquityBSMDegasserHealthCheckTest><SolventA>{0}</SolventA><SolventB>{1}</SolventB>" +
                        "<AlarmTypeResult>{2}</AlarmTypeResult><OffendingValueResult>{3}</OffendingValueResult></AcquityBSMDegasserHealthCheckTest>",
                        (int)pumpASolvent, (int)pumpBSolvent, passed ? 0 : 57, passed ? "0" : F(primeDuration, 1));
                });
            }
        }

        public void GetDegasserHealthCheckTestResults(out string resultsXml)
        {
            lock (sync) resultsXml = degasserResults;
        }

        public void TellSMToExitDiagnosticMode()
        {
            lock (sync)
                if (Running)
                {
                    finishFunction = null;
                    EndFunction();
                }
        }

        public void SetFlowRampRate(float flowRampRate)
        {
            lock (sync) rampRate = flowRampRate;
        }

        public void SetHighPressureLimit(float highPressureLimit)
        {
            lock (sync) this.highPressureLimit = highPressureLimit;
        }
    }
}
