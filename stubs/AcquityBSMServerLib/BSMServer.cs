// Stand-in for the binary solvent manager and its instrument control server (the COM library
// AcquityBSMServerLib), which are a device and the maker's server and are not here. It keeps
// what it is sent and reports it in its status and configuration XML; a diagnostic test runs
// for TestSeconds and its results come from the values it was started with. Its ICS version,
// firmware, nano scale and 18K class are settings: values IcsVersion, FirmwareVersion, Scale and
// Is18K under the pump's configuration key, Software\Talrelor\Instruments\<type>\Configurations\<id>.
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

        readonly object sync = new object();
        readonly Timer clock;
        DateTime lastTick = DateTime.UtcNow;

        string id = "", serialNumber = "";
        string icsVersion = "1.71.0", firmwareVersion = "1.00", scale = "ScaleNormal_0", is18K = "false";
        string exclusiveClient;
        float flow, compositionA = 100, compositionB, rampRate = 0.45f, highPressureLimit = 15000;
        int solventA = 1, solventB = 1, ventValve = 2, sealWash = 2, leakDetectorConfig = 2;
        double litersPumped, litersPumpedThreshold = 1000;
        readonly bool[] switches = new bool[4];
        readonly float[] solventVolume = new float[4], solventThreshold = new float[4], solventCapacity = new float[4];
        int plungerMoves;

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

        void EndFunction()
        {
            if (finishFunction != null)
                finishFunction();
            finishFunction = null;
            function = "FunctionNone_1000";
            functionText = "FunctionTextIDNone_0";
            functionEnds = DateTime.MaxValue;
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
                w.WriteElementString("LeakDetectorSignalVolts", "1.20");
                w.WriteElementString("LeakDetectorReferenceVolts", "2.50");
                w.WriteElementString("LeakDetectorOutputVolts", "1.30");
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
                float.TryParse(p.InnerText, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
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
                            leakDetectorCalibration = "<LeakDetectorCalibration><LeakDetPassed>true</LeakDetPassed><LeakDetectCalValue>1.30</LeakDetectCalValue></LeakDetectorCalibration>");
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

        // IBSMDiagnostics: each test raises the pump to the test pressure and reports how much
        // pressure it lost over the test, which this stand-in takes as 1% of the test pressure.

        static string DecayResults(string root, int pump, float accumulatorPressure, float primaryPressure)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "<{0}><ResultsPumpA>{1}</ResultsPumpA><ResultsPumpB>{2}</ResultsPumpB>" +
                "<AccHighestPressure>{3:F0}</AccHighestPressure><AccFinalPressure>{4:F0}</AccFinalPressure><AccDecayRatePSIpMIN>{5:F1}</AccDecayRatePSIpMIN>" +
                "<AccLeakRateNLpMIN>{6:F1}</AccLeakRateNLpMIN><AccInferredLeakRateUlPerMin>{7:F2}</AccInferredLeakRateUlPerMin><AccPctOfStroke>{8:F1}</AccPctOfStroke><AccDiagnosis></AccDiagnosis>" +
                "<PriHighestPressure>{9:F0}</PriHighestPressure><PriFinalPressure>{10:F0}</PriFinalPressure><PriDecayRatePSIpMIN>{11:F1}</PriDecayRatePSIpMIN>" +
                "<PriLeakRateNLpMIN>{12:F1}</PriLeakRateNLpMIN><PriInferredLeakRateUlPerMin>{13:F2}</PriInferredLeakRateUlPerMin><PriPctOfStroke>{14:F1}</PriPctOfStroke><PriDiagnosis></PriDiagnosis></{0}>",
                root, pump != 2 ? "true" : "false", pump == 2 ? "true" : "false",
                accumulatorPressure, accumulatorPressure * 0.99, accumulatorPressure * 0.01, accumulatorPressure * 0.001, accumulatorPressure * 0.000001, 50.0,
                primaryPressure, primaryPressure * 0.99, primaryPressure * 0.01, primaryPressure * 0.001, primaryPressure * 0.000001, 50.0);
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

        public void PerformLeakTest(int pump, float accTargetPressure, float primeMinutes, int endPoint, float testRetriesMax)
        {
            lock (sync)
                StartFunction("FunctionLeakTest_1011", "FunctionTextIDTestRunning_330", TestSeconds, () =>
                    leakTestResults = string.Format(CultureInfo.InvariantCulture,
                        "<AcquityBSMLeakTest><Pump>{0}</Pump><EndPoint>{1}</EndPoint><AccTargetPressure>{2:F0}</AccTargetPressure>" +
                        "<AccLeakRateNLpMIN>{3:F1}</AccLeakRateNLpMIN><PriLeakRateNLpMIN>{4:F1}</PriLeakRateNLpMIN><Result>20</Result><Result>39</Result></AcquityBSMLeakTest>",
                        pump, endPoint, accTargetPressure, accTargetPressure * 0.001, accTargetPressure * 0.001));
        }

        public void GetLeakTestResults(out string resultsXml)
        {
            lock (sync) resultsXml = leakTestResults;
        }

        public void PerformDegasserHealthCheckTest(float pumpASolvent, float pumpBSolvent, float primeDuration)
        {
            lock (sync)
            {
                solventA = (int)pumpASolvent;
                solventB = (int)pumpBSolvent;
                StartFunction("FunctionPriming_1002", "FunctionTextIDDegasserTestRunning_340", TestSeconds, () =>
                {
                    functionText = "FunctionTextIDDegasserTestSuccess_342";
                    return degasserResults = string.Format("<AcquityBSMDegasserHealthCheckTest><SolventA>{0}</SolventA><SolventB>{1}</SolventB>" +
                        "<AlarmTypeResult>0</AlarmTypeResult><OffendingValueResult>0</OffendingValueResult></AcquityBSMDegasserHealthCheckTest>",
                        (int)pumpASolvent, (int)pumpBSolvent);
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
