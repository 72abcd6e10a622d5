/*
 * Holds the pump's startup and shutdown parameter sets, converts each one to and from an XML
 * fragment, and keeps them in the shared ACQUITY settings file. BSMStartupParameters and
 * BSMShutdownParameters carry the values: Set parses XML and ToString writes it.
 * BSMStartupSettingsBase forwards Set, ToString and SetDefaults to whichever parameter object a
 * subclass installs. Each remote settings class installs its live and default objects in
 * InitParameters and keeps typed aliases to them. Its Restore and Store methods read or write
 * every value in the settings file while AcquitySettingsLock is held.
 */
using System;
using System.Text;
using System.Xml;
using System.Globalization;

namespace Talrelor.ACQUITY
{
    namespace Remote
    {
        /// <summary>
        /// Numbering starts at 1, so Switch1 through Switch4 are 1 to 4, the same numbers as
        /// VHPSwitch1Event through VHPSwitch4Event in ServerLibEnum.VHPEventType.
        /// </summary>
        public enum BSMSwitches
        {
            Switch1 = 1,
            Switch2,
            Switch3,
            Switch4,
        }
    }

    /// <summary>
    /// Common base that lets BSMStartupSettingsBase hold either parameter set and reload it from
    /// XML text through Set.
    /// </summary>
    public abstract class BSMParameters
    {
        public abstract void Set(String xml);
    }

    public class BSMStartupParameters : BSMParameters
    {
        /// <summary>
        /// Each name is used three ways: as the element name written by ToString, as the element
        /// name looked up by Set, and as the setting name passed to the settings-file helpers in
        /// Restore and Store.
        /// </summary>
        public const string primeA1Name = "PrimeA1";
        public const string primeA2Name = "PrimeA2";
        public const string primeB1Name = "PrimeB1";
        public const string primeB2Name = "PrimeB2";
        public const string primeTimeName = "PrimeTime";
        public const string primeSealWashName = "PrimeSealWash";
        public const string finalFlowRateName = "FinalFlowRate";
        public const string finalCompositionAName = "FinalCompositionA";
        public const string finalSolventAName = "FinalSolventA";
        public const string finalSolventBName = "FinalSolventB";
        public const string flowRampName = "FlowRamp";
        public const string maxPressureName = "MaxPressure";

        /// <summary>
        /// Digits after the decimal point, used both in ToString's "F" format strings and as the
        /// precision handed to StoreFloat. For example, flowRatePrecision 3 writes the default 0.25
        /// as 0.250, and flowRampPrecision 2 writes 2.0 as 2.00.
        /// </summary>
        public const int timePrecision = 1;
        public const int flowRatePrecision = 3;
        public const int percentPrecision = 1;
        public const int flowRampPrecision = 2;

        /// <summary>
        /// The field initializers are the default values. A fresh instance used as the defaults
        /// object keeps them, and SetDefaults copies them into the live parameters.
        /// </summary>
        public bool primeA1 = true;
        public bool primeA2 = true;
        public bool primeB1 = true;
        public bool primeB2 = true;
        public float primeTime = 1.0f;
        public bool primeSealWash = true;
        public float finalFlowRate = 0.25f;
        public int finalSolventA = 1;
        public int finalSolventB = 1;
        public float finalCompositionA = 100.0f;
        public float flowRamp = 2.0f;
        public int maxPressure = 15000;

        public BSMStartupParameters()
        {
        }

        /// <summary>
        /// Copies every instance field one by one, giving an independent copy with identical
        /// values.
        /// </summary>
        public BSMStartupParameters(BSMStartupParameters src)
        {
            primeA1 = src.primeA1;
            primeA2 = src.primeA2;
            primeB1 = src.primeB1;
            primeB2 = src.primeB2;
            primeTime = src.primeTime;
            primeSealWash = src.primeSealWash;
            finalFlowRate = src.finalFlowRate;
            finalSolventA = src.finalSolventA ;
            finalSolventB = src.finalSolventB ;
            finalCompositionA = src.finalCompositionA;
            flowRamp = src.flowRamp;
            maxPressure = src.maxPressure;
        }

        public BSMStartupParameters(string xml)
        {
            Set(xml);
        }

        /// <summary>
        /// Each child of the root element is found by name, so element order in the input does not
        /// matter. A boolean is true only for the exact text "true", so "True" or "1" reads as
        /// false. If an element is missing, the indexer returns null and the resulting exception is
        /// swallowed, as is any load or parse failure. Fields assigned before the failure keep
        /// their new values, and the rest keep their old ones.
        /// </summary>
        public override void Set(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With the resolver set to null, LoadXml does not resolve external DTDs or
                // entities referenced by the text.
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                XmlElement startup = doc.DocumentElement;

                primeA1 = startup[primeA1Name].InnerText == "true";
                primeA2 = startup[primeA2Name].InnerText == "true";
                primeB1 = startup[primeB1Name].InnerText == "true";
                primeB2 = startup[primeB2Name].InnerText == "true";
                // primeTime is parsed with AcquityResources.NumericFormat. The other floats use
                // the invariant culture, and the two Convert.ToInt32 calls use the current
                // culture.
                primeTime = Convert.ToSingle(startup[primeTimeName].InnerText, AcquityResources.NumericFormat);
                primeSealWash = startup[primeSealWashName].InnerText == "true";
                finalFlowRate = Convert.ToSingle(startup[finalFlowRateName].InnerText, CultureInfo.InvariantCulture);
                finalSolventA = Convert.ToInt32(startup[finalSolventAName].InnerText);
                finalSolventB = Convert.ToInt32(startup[finalSolventBName].InnerText);
                finalCompositionA = Convert.ToSingle(startup[finalCompositionAName].InnerText, CultureInfo.InvariantCulture);
                flowRamp = Convert.ToSingle(startup[flowRampName].InnerText, CultureInfo.InvariantCulture);
                maxPressure = Convert.ToInt32(startup[maxPressureName].InnerText);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes a lone Startup element whose children use the same names Set looks up, so
        /// Set(ToString()) restores every field up to the rounding of the fixed-point formats. For
        /// example, a primeTime of 1.26 is written as "1.3" with format F1 and reads back as 1.3.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            // Fragment conformance and no declaration make the output a bare element rather than a
            // full XML document.
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            XmlWriter xw = XmlWriter.Create(sb, settings);

            xw.WriteStartElement("Startup");

            String flowRateStringFormat = "F" + flowRatePrecision.ToString();
            String percentStringFormat = "F" + percentPrecision.ToString();
            String timeStringFormat = "F" + timePrecision.ToString();
            String flowRampStringFormat = "F" + flowRampPrecision.ToString();
            xw.WriteElementString(primeA1Name, (primeA1 ? "true" : "false"));
            xw.WriteElementString(primeA2Name, (primeA2 ? "true" : "false"));
            xw.WriteElementString(primeB1Name, (primeB1 ? "true" : "false"));
            xw.WriteElementString(primeB2Name, (primeB2 ? "true" : "false"));
            xw.WriteElementString(primeSealWashName, (primeSealWash ? "true" : "false"));
            xw.WriteElementString(primeTimeName, primeTime.ToString(timeStringFormat, CultureInfo.InvariantCulture));
            xw.WriteElementString(finalFlowRateName, finalFlowRate.ToString(flowRateStringFormat, CultureInfo.InvariantCulture));
            xw.WriteElementString(finalSolventAName, finalSolventA.ToString());
            xw.WriteElementString(finalSolventBName, finalSolventB.ToString());
            xw.WriteElementString(finalCompositionAName, finalCompositionA.ToString(percentStringFormat, CultureInfo.InvariantCulture));
            xw.WriteElementString(flowRampName, flowRamp.ToString(flowRampStringFormat, CultureInfo.InvariantCulture));
            xw.WriteElementString(maxPressureName, maxPressure.ToString());

            xw.WriteEndElement();
            // Flush and Close push any buffered text into sb before it is read; without them the
            // returned string could be cut short.
            xw.Flush();
            xw.Close();

            return sb.ToString();
        }
    }

    /// <summary>
    /// Holds a single flag, stored in a nested Settings/Setting structure rather than as a direct
    /// child element like the startup values.
    /// </summary>
    public class BSMShutdownParameters : BSMParameters
    {
        public const string shutdownStopFlowName = "ShutdownStopFlow";

        public bool shutdownStopFlow = true;

        public BSMShutdownParameters()
        {
        }

        public BSMShutdownParameters(BSMShutdownParameters src)
        {
            shutdownStopFlow = src.shutdownStopFlow;
        }

        public BSMShutdownParameters(String xml)
        {
            Set(xml);
        }

        /// <summary>
        /// Nothing here is caught, unlike the startup Set. Malformed XML throws, and a missing
        /// Setting makes SelectSingleNode return null, which throws on the InnerText read. The
        /// XPath starts with //, so Settings may sit anywhere in the document, and only the first
        /// matching Value is read.
        /// </summary>
        public override void Set(String xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlElement shutdown = doc.DocumentElement;
            XmlNode flowNode = shutdown.SelectSingleNode(String.Format("//Settings/Setting[@name='{0}']/Value", shutdownStopFlowName));

            shutdownStopFlow = flowNode.InnerText == "true";
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            XmlWriter xw = XmlWriter.Create(sb, settings);

            // Produces Shutdown/Settings/Setting with name ShutdownStopFlow, a Value and an empty
            // Detail. This is the exact path Set queries, so the output parses back through Set.
            xw.WriteStartElement("Shutdown");
            xw.WriteStartElement("Settings");
            xw.WriteStartElement("Setting");
            xw.WriteAttributeString("name", shutdownStopFlowName);
            xw.WriteElementString("Value", shutdownStopFlow ? "true" : "false");
            xw.WriteElementString("Detail", "");
            xw.WriteEndElement(); // Setting
            xw.WriteEndElement(); // Settings
            xw.WriteEndElement(); // Shutdown
            xw.Flush();
            xw.Close();

            return sb.ToString();
        }
    }

    /// <summary>
    /// Holds the live parameters and a separate defaults object, both installed by a subclass.
    /// Every override here assumes parameters is already non-null, and SetDefaults also assumes
    /// defaults is.
    /// </summary>
    public abstract class BSMStartupSettingsBase : SysStartupSettings2
    {
        string configName;
        protected BSMParameters parameters;
        protected BSMParameters defaults;

        private BSMStartupSettingsBase() : base(false, false)
        {
        }

        protected BSMStartupSettingsBase(bool _isAMT, bool _isShutdown, string _configName) : base(_isAMT, _isShutdown)
        {
            configName = _configName;
        }

        /// <summary>
        /// Copies the values by serializing defaults and parsing the text into parameters. This
        /// keeps parameters as the same object, so any subclass alias to it stays valid, and leaves
        /// defaults untouched.
        /// </summary>
        public override void SetDefaults()
        {
            parameters.Set(defaults.ToString());
        }

        /// <summary>
        /// Left empty, so a request for nano defaults changes no value.
        /// </summary>
        public override void SetNanoDefaults()
        {
        }

        public override void Set(String xml)
        {
            parameters.Set(xml);
        }

        public override string ToString()
        {
            return parameters.ToString();
        }

        public override string ConfigName
        {
            get { return configName; }
        }
    }

    public class BSMRemoteShutdownSettings : BSMStartupSettingsBase
    {
        BSMShutdownParameters sp;
        BSMShutdownParameters dp;

        private BSMRemoteShutdownSettings() : base(false, false, null)
        {
            InitParameters();
        }

        public BSMRemoteShutdownSettings(String _id, bool _isAMT)
            : base(_isAMT, true, _id)
        {
            InitParameters();
        }

        /// <summary>
        /// InitParameters has to run before Set, because Set forwards to parameters, which is null
        /// until InitParameters assigns it.
        /// </summary>
        public BSMRemoteShutdownSettings(String _id, bool _isAMT, String _xml) : base(_isAMT, true, _id)
        {
            InitParameters();
            Set(_xml);
        }

        /// <summary>
        /// Creates two distinct objects and keeps the typed aliases sp and dp, so Restore and Store
        /// reach fields without casting. Because the aliases are fixed here, parameters and
        /// defaults must afterwards be changed in place, as Set and SetDefaults do.
        /// </summary>
        private void InitParameters()
        {
            parameters = new BSMShutdownParameters();
            sp = (BSMShutdownParameters)parameters;
            defaults = new BSMShutdownParameters();
            dp = (BSMShutdownParameters)defaults;
        }

        public BSMShutdownParameters Parameters
        {
            get { return sp; }
        }

        public BSMShutdownParameters Defaults
        {
            get { return dp; }
        }

        /// <summary>
        /// Loads the settings file while AcquitySettingsLock is held. The flag falls back to dp's
        /// value when GetBoolean cannot use the stored one. The file is only read here, never
        /// saved, and the refreshed parameters are returned as XML.
        /// </summary>
        public override string Restore()
        {
            using (AcquitySettingsLock settingsLock = new AcquitySettingsLock())
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AcquitySettings.SettingsFilePath);

                // make sure values are valid, if not use defaults
                sp.shutdownStopFlow = GetBoolean(doc, BSMShutdownParameters.shutdownStopFlowName, dp.shutdownStopFlow);
            }

            return parameters.ToString();
        }

        /// <summary>
        /// Loads the whole settings file, updates this entry and saves the file back, with the
        /// entire load, modify and save sequence run while AcquitySettingsLock is held.
        /// </summary>
        public override string Store()
        {
            using (AcquitySettingsLock settingsLock = new AcquitySettingsLock())
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AcquitySettings.SettingsFilePath);

                StoreBoolean(doc, BSMShutdownParameters.shutdownStopFlowName, sp.shutdownStopFlow);

                doc.Save(AcquitySettings.SettingsFilePath);
            }

            return parameters.ToString();
        }
    }

    public class BSMRemoteStartupSettings : BSMStartupSettingsBase
    {
        BSMStartupParameters sp;
        BSMStartupParameters dp;

        private BSMRemoteStartupSettings() : base(false, false, null)
        {
            InitParameters();
        }

        public BSMRemoteStartupSettings(String _id, bool _isAMT)
            : base(_isAMT, false, _id)
        {
            InitParameters();
        }

        public BSMRemoteStartupSettings(String _id, bool _isAMT, String _xml)
            : base(_isAMT, false, _id)
        {
            InitParameters();
            Set(_xml);
        }

        private void InitParameters()
        {
            parameters = new BSMStartupParameters();
            sp = (BSMStartupParameters)parameters;
            defaults = new BSMStartupParameters();
            dp = (BSMStartupParameters)defaults;
        }

        public BSMStartupParameters Parameters
        {
            get { return sp; }
        }

        public BSMStartupParameters Defaults
        {
            get { return dp; }
        }

        /// <summary>
        /// Follows the same pattern as the shutdown Restore for all twelve startup fields. Each
        /// read falls back to the matching field in dp, which still holds the field-initializer
        /// defaults because nothing shown changes it. The file is not saved.
        /// </summary>
        public override string Restore()
        {
            using (AcquitySettingsLock settingsLock = new AcquitySettingsLock())
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AcquitySettings.SettingsFilePath);

                // make sure values are valid, if not use defaults
                sp.primeA1 = GetBoolean(doc, BSMStartupParameters.primeA1Name, dp.primeA1);
                sp.primeA2 = GetBoolean(doc, BSMStartupParameters.primeA2Name, dp.primeA2);
                sp.primeB1 = GetBoolean(doc, BSMStartupParameters.primeB1Name, dp.primeB1);
                sp.primeB2 = GetBoolean(doc, BSMStartupParameters.primeB2Name, dp.primeB2);
                sp.primeSealWash = GetBoolean(doc, BSMStartupParameters.primeSealWashName, dp.primeSealWash);
                sp.primeTime = GetFloat(doc, BSMStartupParameters.primeTimeName, dp.primeTime);
                sp.finalFlowRate = GetFloat(doc, BSMStartupParameters.finalFlowRateName, dp.finalFlowRate);
                sp.finalCompositionA = GetFloat(doc, BSMStartupParameters.finalCompositionAName, dp.finalCompositionA);
                sp.finalSolventA = GetInt(doc, BSMStartupParameters.finalSolventAName, dp.finalSolventA);
                sp.finalSolventB = GetInt(doc, BSMStartupParameters.finalSolventBName, dp.finalSolventB);
                sp.flowRamp = GetFloat(doc, BSMStartupParameters.flowRampName, dp.flowRamp);
                sp.maxPressure = GetInt(doc, BSMStartupParameters.maxPressureName, dp.maxPressure);
            }

            return sp.ToString();
        }

        public override string Store()
        {
            using (AcquitySettingsLock settingsLock = new AcquitySettingsLock())
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AcquitySettings.SettingsFilePath);

                StoreBoolean(doc, BSMStartupParameters.primeA1Name, sp.primeA1);
                StoreBoolean(doc, BSMStartupParameters.primeA2Name, sp.primeA2);
                StoreBoolean(doc, BSMStartupParameters.primeB1Name, sp.primeB1);
                StoreBoolean(doc, BSMStartupParameters.primeB2Name, sp.primeB2);
                StoreBoolean(doc, BSMStartupParameters.primeSealWashName, sp.primeSealWash);
                // Each float is given the same precision constant that ToString uses for that
                // field, so the stored text and the XML form share one rounding rule.
                StoreFloat(doc, BSMStartupParameters.primeTimeName, sp.primeTime, BSMStartupParameters.timePrecision);
                StoreFloat(doc, BSMStartupParameters.finalFlowRateName, sp.finalFlowRate, BSMStartupParameters.flowRatePrecision);
                StoreFloat(doc, BSMStartupParameters.finalCompositionAName, sp.finalCompositionA, BSMStartupParameters.percentPrecision);
                StoreInt(doc, BSMStartupParameters.finalSolventAName, sp.finalSolventA);
                StoreInt(doc, BSMStartupParameters.finalSolventBName, sp.finalSolventB);
                StoreFloat(doc, BSMStartupParameters.flowRampName, sp.flowRamp, BSMStartupParameters.flowRampPrecision);
                StoreInt(doc, BSMStartupParameters.maxPressureName, sp.maxPressure);

                doc.Save(AcquitySettings.SettingsFilePath);
            }

            return parameters.ToString();
        }
    }
}
