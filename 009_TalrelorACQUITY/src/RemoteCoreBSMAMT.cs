/*
 * Drives a two-solvent pump module for an automation server. It tracks the current automation
 * function, decides from method XML whether equilibration or an SSV change is needed, performs
 * those changes, validates configured solvents, and builds journal text. Current flow, composition
 * and valve positions are read back by parsing StatusXml in GetCurrentFlow, while target values
 * come from method XML wrapped in BSMMethod. The currentFunction field is shared state: ChangeSSV
 * acts only when it is RF_Null, and the change-needed checks and wait predicates all read it.
 * Startup runs on its own thread in StartupProc, which polls StartupStage and is moved on or
 * cancelled by AdvanceStartup, InterruptStartup or a second RunStartup call.
 */
using System;
using System.Collections;
using System.Threading;
using System.Reflection;
using System.Resources;
using System.Xml;
using System.Globalization;
using Talrelor.ACQUITY.Remote;
using TR = Talrelor.ACQUITY.Remote.Journal;

using Microsoft.Win32;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Members used here but not declared here, such as PrimePump, StopPump, StatusXml and the
    /// isIdle, isPriming and isError flags, come from RemoteCoreBSM or its bases. The constructor
    /// is protected, so only derived classes create instances.
    /// </summary>
    public class RemoteCoreBSMAMT : RemoteCoreBSM, IAutomationBase, IRemoteAMT, IRemoteStartup
    {
        /// <summary>
        /// Number of solvent channels. Every per-solvent array here has this length, with index 0
        /// for A and index 1 for B, and the letters are formed as 'A' + index.
        /// </summary>
        protected const int NumSolvents = 2;

        /// <summary>
        /// Steps of the startup sequence held in startupStage. StartupProc waits on these values,
        /// while AdvanceStartup, InterruptStartup and RunStartup change them. With default
        /// numbering Null is 0, Priming 1 and SettingMethod 2, which are the ints exposed by
        /// StartupStage.
        /// </summary>
        public enum Stage { Null, Priming, SettingMethod };
        /// <summary>
        /// Startup progress reported through StartupState and changed only through SetState.
        /// AdvanceStartup acts only while this is Waiting.
        /// </summary>
        protected Talrelor.ACQUITY.Remote.StState startupState;

        #region private

        /// <summary>
        /// Method parsed by the last SetupMethod call made while iInstr was present; it is read
        /// only within that call.
        /// </summary>
        private BSMMethod amtCurrentMethod = null;
        /// <summary>
        /// Automation function in progress, shared by AutomationStatusXml, the change-needed
        /// checks, ChangeSSV and the wait predicates. ChangeSSV runs only when this is RF_Null and
        /// puts it back to RF_Null when done.
        /// </summary>
        private AutomationFunction currentFunction = AutomationFunction.RF_Null;
        /// <summary>
        /// UTC time of the last GoIdle call; MinValue means GoIdle has not been called yet.
        /// </summary>
        private DateTime whenSetIdle = DateTime.MinValue;

        /// <summary>
        /// Error text exposed by AutoError. It is null until set, and a reset sets it to an empty
        /// string.
        /// </summary>
        private string automationError = null;
        /// <summary>
        /// Built lazily by the Solvents getter and then reused, so presence flags set on its
        /// entries persist between calls.
        /// </summary>
        private AutomationSolvent[] _Solvents = null;

        /// <summary>
        /// Copy of the flag last passed to RunStartup. AdvanceStartup reads it to decide whether
        /// startup ends without setting the final flow.
        /// </summary>
        private bool deferSetupMethod = false;

        #endregion

        protected RemoteCoreBSMAMT()
        {
        }

        #region IRemoteAMT Members

        /// <summary>
        /// Plain accessor over automationError. SetAutomationError also writes through it after
        /// handling the reset marker.
        /// </summary>
        public string AutoError
        {
            get { return automationError; }

            set { automationError = value; }
        }

        public AutomationFunction AutoFunction
        {
            get
            {
                return currentFunction;
            }
            set
            {
                currentFunction = value;
            }
        }

        /// <summary>
        /// Returns the status children and corrects currentFunction on the way. When the status
        /// reports the running state together with the injecting function, the function is recorded
        /// as RF_Next. When that combination is gone, an RF_Next is cleared back to RF_Null, and
        /// any other function value is left untouched.
        /// </summary>
        public string AutomationStatusXml
        {
            get
            {
                // Workaround: AMT does not yet have support for the BSM going straight into Prime state.
                //  its interpretertion is by prioritized "Method Running" > "Idle" > "Error" > "..."
                // so we need to override for BSMNext

                string xml = StatusXml;

                // parse XML into DOMDocument object
                XmlDocument doc = new XmlDocument();
                // LoadXml throws on malformed status text, so a bad StatusXml surfaces as an
                // exception from this getter.
                doc.LoadXml(xml);

                XmlNode root = doc.DocumentElement;

                // if BSM is priming because of BSMNext instrument method, update curentFunction
                string fileNameRoot = Identity.Info().FilenameRoot;
                // Both strings are looked up on each call from the ICS enumerations for this
                // instrument's file name root. Both must match exactly, so the running state with
                // any other function does not count.
                bool isNext =
                    root["State"].InnerText == AcquityResources.GetICSEnumeration(fileNameRoot, "tSystemState", "SystemStateRunning_4")
                    && root["Function"].InnerText == AcquityResources.GetICSEnumeration(fileNameRoot, "tFunction", "FunctionInjecting_1001");
                if (isNext)
                    AutoFunction = AutomationFunction.RF_Next;
                else if (AutoFunction == AutomationFunction.RF_Next)
                    AutoFunction = AutomationFunction.RF_Null;

                // InnerXml drops the root element itself, so callers get only its child elements.
                return doc.DocumentElement.InnerXml;
            }
        }

        public AutomationRole AutoRole
        {
            get
            {
                // Always reports the master role.
                return AutomationRole.eMasterRole;
            }
        }

        public string AutoStatus
        {
            get
            {
                // Any read throws NotSupportedException; status is provided through
                // AutomationStatusXml instead.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Built on first read with NumSolvents entries keyed "A" and "B", each given bsmID and the
        /// number 2. Later reads return the same array.
        /// </summary>
        public AutomationSolvent[] Solvents
        {
            get
            {
                if (_Solvents == null)
                {
                    _Solvents = new AutomationSolvent[NumSolvents];
                    string key = null;

                    for (int c = 0; c < NumSolvents; c++)
                    {
                        // (char)('A' + c) gives 'A' for c = 0 and 'B' for c = 1.
                        key = string.Format("{0}", (char)('A' + c));
                        _Solvents[c] = new AutomationSolvent(key, bsmID, 2);
                    }
                }
                return _Solvents;
            }
        }

        // ---- the following rows are not used in AMFC

        public AutomationColumn[] Columns
        {
            // Reads return null and writes are discarded, so no column data is held.
            get { return null; }

            set
            {
            }
        }

        /// <summary>
        /// Both column setters below have no effect on this module.
        /// </summary>
        public void SetColumnStored(int index, bool sw)
        {
        }

        public void SetColumnPresent(int index, bool sw)
        {
        }

        /// <summary>
        /// Sets presence on the locally cached Solvents entries. An index outside 0 to
        /// NumSolvents-1, or a selection outside 0 to Selections-1, is ignored without error.
        /// </summary>
        public void SetSolventPresent(int index, int sel, bool sw)
        {
            AutomationSolvent[] solvents = Solvents;
            if (solvents != null && (index >= 0 && index < Solvents.Length))
                if (sel >= 0 && sel < solvents[index].Selections)
                    solvents[index].SetPresent(sel, sw);
        }

        public bool GetSolventPresent(int index, int sel)
        {
            // Reads presence from the automation server, not from the local Solvents cache that
            // SetSolventPresent writes. AutomationServer must be non-null here.
            return AutomationServer.GetSolventPresent(index, sel);
        }

        /// <summary>
        /// Prepares the instrument for running a sample.
        /// </summary>
        /// <param name="methodXML"></param>
        /// <param name="bApplyInitialConditions"></param>
        /// <param name="bDoNotRunEvents"></param>
        /// <param name="xmlMethodParameters"></param>
        public void SetupMethod(string methodXML, bool bApplyInitialConditions, bool bDoNotRunEvents, string xmlMethodParameters)
        {
            // Nothing happens when iInstr is null, and the method is not stored either.
            if (iInstr != null)
            {
                // The parsed method is kept in amtCurrentMethod. In both branches, its initial
                // flow rate drives the ramp wait at the end.
                amtCurrentMethod = new BSMMethod(methodXML, bsmID);
                XmlDocument doc = amtCurrentMethod.Document;
                // A method that contains a SetFlowParameters element anywhere is applied directly
                // from its parsed values. Otherwise the whole XML goes to the instrument
                // interface, with each bool converted to an sbyte of 1 or 0.
                if (doc.DocumentElement.SelectSingleNode("//SetFlowParameters") != null)
                    // newer, full flow method directly from snippet
                {
                    float flow = amtCurrentMethod.InitialFlowRate;
                    float compA = amtCurrentMethod.InitialCompositionA;
                    float compB = amtCurrentMethod.InitialCompositionB;
                    float ramp = amtCurrentMethod.FlowRamp;
                    int maxPressure = amtCurrentMethod.MaxPressure;

                    // The seven-argument SetFlow sets the pressure limit and ramp before the flow.
                    // The method's solvent selections are cast to the Solvents enum as they stand.
                    SetFlow(flow, compA, compB, (Solvents)amtCurrentMethod.SolventSelectionA, (Solvents)amtCurrentMethod.SolventSelectionB, ramp, maxPressure);
                }
                else
                    iInstr.SetupMethod(methodXML, Convert.ToSByte(bApplyInitialConditions), Convert.ToSByte(bDoNotRunEvents), xmlMethodParameters);

                // Blocks for up to about 30 polls, one second apart, until the reported flow
                // matches the method's initial flow.
                RampFlow(amtCurrentMethod.InitialFlowRate);
            }
        }

        public void SetProperties(string methodXML)
        {
            // Applies flow the same way as the SetFlowParameters branch of SetupMethod, but it
            // needs no iInstr, does not keep the method and does not wait for the ramp.
            BSMMethod method = new BSMMethod(methodXML, bsmID);

            float flow = method.InitialFlowRate;
            float compA = method.InitialCompositionA;
            float compB = method.InitialCompositionB;
            float ramp = method.FlowRamp;
            int maxPressure = method.MaxPressure;

            SetFlow(flow, compA, compB, (Solvents)method.SolventSelectionA, (Solvents)method.SolventSelectionB, ramp, maxPressure);
        }

        // MethodProperties refers to how we expect the SM to mix the solvents.  In the case of remote SMs, this
        // is anyone's guess, because they may have volume controlled valves, we can't know.

        // This means we cannot assume that our S1_MethodProperties or A_MethodProperties files will be used on the
        // remote system either when issuing 00001 or when shutting the instrument down.

        /// <summary>
        /// Determines if EnableMethodProperties() should be called.  This is done every time a method
        /// is submitted.  It compares the new method with the current method properties.  
        /// </summary>
        /// <param name="methodXML"></param>
        /// <returns></returns>
        public bool EquilNeeded(string methodXML)
        {
            bool bEquilNeeded = false;

            // Unlike local SMs, we need to count the current 00001 state as no reason to equil
            //  since remote SMs can't call _setup External commands they would flicker back and forth
            if (currentFunction != AutomationFunction.RF_Equilibrate)
            {
                // Current values come from the status XML. A missing SolventSelect element reads
                // as 255, which differs from the method selection unless the method also holds
                // 255.
                float[] comp = new float[NumSolvents];
                int[] ssv = new int[NumSolvents];
                float flow = GetCurrentFlow(comp, ssv);

                BSMMethod method = new BSMMethod(methodXML, bsmID);

                // Any single difference in valve position, composition or flow requires
                // equilibration, and values are compared with exact equality. Example: status flow
                // 0.5, composition 60/40 and valves 1/1, against a method with 0.5, 60/40 and
                // valves 1/2, gives SSVDiffer true, so the result is true.
                bool SSVDiffer = ssv[0] != method.SolventSelectionA || ssv[1] != method.SolventSelectionB;
                bool CompDiffer = comp[0] != method.InitialCompositionA || comp[1] != method.InitialCompositionB;
                bool FlowDiffer = flow != method.InitialFlowRate;

                bEquilNeeded = SSVDiffer || CompDiffer || FlowDiffer;
            }

            return bEquilNeeded;
        }

        /// <summary>
        /// Get solv A and solv B values for functions where the parameters in the method take precedence
        /// </summary>
        /// <param name="methodXml"></param>
        /// <param name="solventA"></param>
        /// <param name="solventB"></param>
        /// <returns></returns>
        protected bool GetSSVFunctionParameters(string methodXML, out int solventA, out int solventB)
        {
            // Both outs start at 0 so they are defined on every return path, including when false
            // is returned.
            solventA = solventB = 0;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(methodXML);
            // The values count as direct only when an Automation element has a function attribute
            // equal to the member name RF_SolventSelectValve, which is what ToString("g") gives.
            // Any other function, or no attribute, returns false.
            XmlNode node = doc.SelectSingleNode("//Automation");
            if (node != null)
            {
                XmlNode fattr = node.Attributes["function"];
                if (fattr != null && fattr.InnerText == AutomationFunction.RF_SolventSelectValve.ToString("g"))
                {
                    XmlNode solvNode0 = doc.SelectSingleNode("//SolventA");
                    XmlNode solvNode1 = doc.SelectSingleNode("//SolventB");
                    // A missing SolventA or SolventB element leaves that side at 0, but true is
                    // still returned.
                    if (solvNode0 != null)
                        solventA = Convert.ToInt32(solvNode0.InnerText);
                    if (solvNode1 != null)
                        solventB = Convert.ToInt32(solvNode1.InnerText);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if any of the EnableSSVFlush() methods should be called.  This is done
        /// every time a method is submitted, but it compares the new method with the current SSV settings.  
        ///
        /// It also checks for 1-shot methods which override the instrument method SSV settings.
        /// </summary>
        /// <param name="methodXml"></param>
        /// <param name="solventIndex"></param>
        /// <param name="fromSSVIndex"></param>
        /// <param name="toSSVIndex"></param>
        /// <returns></returns>
		public bool SSVChangeNeeded(string methodXML, out int solventIndex, out int fromSSVIndex, out int toSSVIndex)
        {
            bool bChange = false;
            // -1 in all three outs means no change is reported.
            toSSVIndex = fromSSVIndex = solventIndex = -1;

            // Unlike local SMs, we need to count the current SV state as no reason to equil
            //  since remote SMs can't call setupExternalEvents and would flicker back and forth
            if (currentFunction != AutomationFunction.RF_SolventSelectValve)
            {
                float[] comp = new float[NumSolvents];
                int[] curSSV = new int[NumSolvents];
                // Only the composition and valve arrays filled by this call are used; the returned
                // flow is not kept.
                GetCurrentFlow(comp, curSSV);

                int ssvA = 0, ssvB = 0;
                // Direct values from a one-shot SSV function take precedence over the selections
                // in the instrument method.
                bool hasDirectValues = GetSSVFunctionParameters(methodXML, out ssvA, out ssvB);
                if (hasDirectValues)
                {
                    // Only one side is reported per call, and A is checked first. With current 1/1
                    // and target 2/2, the result is solventIndex 0, from 1, to 2, and B is
                    // reported only by a later call once A already matches.
                    if (curSSV[0] != ssvA)
                    {
                        solventIndex = 0;
                        fromSSVIndex = curSSV[0];
                        toSSVIndex = ssvA;
                        bChange = true;
                    }
                    else if ((curSSV[1] != ssvB))
                    {
                        solventIndex = 1;
                        fromSSVIndex = curSSV[1];
                        toSSVIndex = ssvB;
                        bChange = true;
                    }
                }
                else
                {
                    // Without direct values, the targets are the method's own selections, compared
                    // the same way with A first.
                    BSMMethod method = new BSMMethod(methodXML, bsmID);
                    if (curSSV[0] != method.SolventSelectionA)
                    {
                        solventIndex = 0;
                        fromSSVIndex = curSSV[0];
                        toSSVIndex = method.SolventSelectionA;
                        bChange = true;
                    }
                    else if ((curSSV[1] != method.SolventSelectionB))
                    {
                        solventIndex = 1;
                        fromSSVIndex = curSSV[1];
                        toSSVIndex = method.SolventSelectionB;
                        bChange = true;
                    }
                }
            }
            return bChange;
        }

        /// <summary>
        /// Determines if any of the EnableCSVFlush() methods should be called.  This is done
        /// every time a method is submitted, but it compares the new method with the current CSV settings.  
        /// S E T    T O    F A L S E    I F   N O T   I M P L E M E N T E D
        ///
        /// It also checks for 1-shot methods which override the instrument method SSV settings.
        /// </summary>
        /// <param name="methodXml"></param>
        /// <param name="fromCSVIndex"></param>
        /// <param name="toCSVIndex"></param>
        /// <returns></returns>
        public bool CSVChangeNeeded(string methodXML, out int fromCSVIndex, out int toCSVIndex)
        {
            // Always reports no change, with both outs set to -1.
            fromCSVIndex = toCSVIndex = -1;
            return false;
        }

        public bool DailyStartupNeeded()
        {
            // No daily startup is ever requested here.
            return false;
        }

        public bool ReconditionNeeded()
        {
            // No recondition is ever requested here.
            return false;
        }

        public void GoIdle()
        {
            // Only records the time; it changes neither flow nor state. MinutesSinceIdle measures
            // from this moment.
            whenSetIdle = DateTime.UtcNow;
        }

        public float MinutesSinceIdle
        {
            get
            {
                // Before any GoIdle call this returns float.MaxValue, which is larger than any
                // elapsed time. Otherwise it is the elapsed UTC time in minutes: a GoIdle call 90
                // seconds ago gives 1.5.
                if (whenSetIdle == DateTime.MinValue)
                    return float.MaxValue;
                else
                {
                    TimeSpan delta = DateTime.UtcNow - whenSetIdle;
                    return (float)delta.TotalMinutes;
                }
            }
        }
        #endregion

        #region ------------------- implementation specific

        // for now, I guess this is used by the stored config
        private float GetRegistryValue(string valueName, float defaultValue, int precision)
        {
            // The default is formatted with the requested number of decimals, so it has the same
            // text form as a stored value. Example: 0.45 with precision 2 gives "0.45".
            string defString = string.Format("{0:F" + precision.ToString() + "}", defaultValue);
            string sval = defString;

            // Any failure while opening or reading the key, including a stored value that is not a
            // string, falls back to the default text.
            try
            {
                // The key lies under HKEY_LOCAL_MACHINE, per instrument type and bsmID, and is
                // opened read-only.
                string rootKey = string.Format("Software\\Talrelor\\Instruments\\{0}\\Configurations\\{1}", Identity.Info().InstrumentType, bsmID);
                using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(rootKey, false))
                {
                    if (subKey != null)
                        sval = (string)subKey.GetValue(valueName, defString);
                }
            }
            catch (Exception)
            {
                sval = defString;
            }
            float value;
            // Text that does not parse with the current culture yields the default value itself.
            if (!Single.TryParse(sval, out value))
                value = defaultValue;
            return value;
        }

        // for now, I guess this is used by the stored config
        private void SetRegistryValue(string valueName, float value, int precision)
        {
            try
            {
                // The value is stored as text with the given number of decimals, so precision 0
                // rounds: 15000.6 is stored as "15001".
                string sval = string.Format("{0:F" + precision.ToString() + "}", value);

                string rootKey = string.Format("Software\\Talrelor\\Instruments\\{0}\\Configurations\\{1}", Identity.Info().InstrumentType, bsmID);
                // A key that does not exist is not created, so the value is silently dropped.
                using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(rootKey, true))
                {
                    if (subKey != null)
                        subKey.SetValue(valueName, sval, RegistryValueKind.String);
                }
            }
            catch (Exception ex)
            {
                // Failures are only traced; the caller is not told that the value was not saved.
                TraceLog.Write(System.Diagnostics.TraceLevel.Error, "Failed to save " + valueName + " :" + ex.Message, "RemoteBSM.SetRegistryValue");
            }
        }



        public float HighPressureLimit
        {
            get
            {
                const float DefaultLimit = 15000;
                const float DefaultLimitIClass = 18000;

                // The default depends on IsIClass: 18000 when true and 15000 otherwise, both in
                // the stored raw unit.
                float defLimit = DefaultLimit;
                if (this.IsIClass)
                {
                    defLimit = DefaultLimitIClass;
                }

                float value = this.GetRegistryValue("HighPressureLimit", defLimit, 0);
                // Stored values are in the raw unit and are converted by PressureConversionFactor,
                // and the setter divides by the same factor. With a factor of 2, a stored 15000
                // reads as 30000, and writing 30000 stores 15000.
                value *= (float)Globals.PressureConversionFactor;
                return value;
            }

            set
            {
                float tmp = value / (float)Globals.PressureConversionFactor;

                // Precision 0 stores a whole number, so fractional raw values are rounded.
                this.SetRegistryValue("HighPressureLimit", tmp, 0);
            }
        }

        public float FlowRampRate
        {
            get
            {
                // Defaults to 0.45 when the setting is missing or unreadable. It is stored with
                // two decimals, so 0.456 is written as "0.46".
                return this.GetRegistryValue("FlowRampRate", 0.45f, 2);
            }

            set
            {
                this.SetRegistryValue("FlowRampRate", value, 2);
            }
        }

        /// <summary>
        /// Append info specifically for the journal
        /// </summary>
        /// <param name="strings"></param>
        /// <param name="methodXML"></param>
        /// <param name="nextMethodXML"></param>
        public void AppendMethodInfo(ArrayList stringList, string methodXML, string nextMethodXML)
        {
            // node stays null for empty XML, which sends the call to the second branch; that
            // branch then reports current settings.
            XmlNode node = null;
            if (!string.IsNullOrEmpty(methodXML))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(methodXML);
                node = doc.DocumentElement.SelectSingleNode("//Settings");
            }

            if (node != null) // Whole-instrument startup/shutdown / or AMT snippet
            {
                // Resource strings for this branch come from a ResourceManager named after the
                // executing assembly.
                Assembly assembly = Assembly.GetExecutingAssembly();
                AssemblyName aName = new AssemblyName(assembly.FullName);
                ResourceManager mgr = new ResourceManager(aName.Name, assembly);

                // Without a Startup element, this branch adds nothing to the list.
                XmlNode startup = node["Startup"];
                if (startup != null)
                {
                    string priming = "";
                    // Each of the four prime flags that reads exactly "true" adds one formatted
                    // piece, joined by ", ". Example: with PrimeA1 and PrimeB2 set, both pieces
                    // appear on one line.
                    string[] names = { "A1", "A2", "B1", "B2" };
                    foreach (string name in names)
                    {
                        XmlNode child = startup["Prime" + name];
                        if (child != null && child.InnerText == "true")
                        {
                            if (priming.Length > 0)
                                priming += ", ";
                            priming += string.Format(AcquityResources.GetString("Startup_Prime", mgr), name);
                        }
                    }
                    if (priming.Length > 0)
                    {
                        stringList.Add(priming);

                        // The prime time is listed only when something is primed, and it is parsed
                        // with invariant culture.
                        XmlNode child = startup["PrimeTime"];
                        if (child != null)
                        {
                            float sec = Convert.ToSingle(child.InnerText, NumberFormatInfo.InvariantInfo);

                            stringList.Add(string.Format(AcquityResources.GetString("Startup_PrimeTime", mgr), sec, AcquityResources.NumericFormat));
                        }
                    }

                    XmlNode primeSealWash = startup["PrimeSealWash"];
                    if (primeSealWash != null && primeSealWash.InnerText == "true")
                        stringList.Add(AcquityResources.GetString("Startup_PrimeSealWash", mgr));

                    XmlNode flowRate = startup["FinalFlowRate"];
                    XmlNode compA = startup["FinalCompositionA"];
                    XmlNode ssvA = startup["FinalSolventA"];
                    XmlNode ssvB = startup["FinalSolventB"];
                    XmlNode flowRamp = startup["FlowRamp"];
                    XmlNode maxPress = startup["MaxPressure"];
                    // The final-flow line needs all six elements, so if any is absent no flow line
                    // is written. B's share is written as 100 minus A, so A 30 gives B 70. The
                    // valve positions are written as their raw text.
                    if (flowRate != null && compA != null && ssvA != null && ssvB != null && flowRamp != null && maxPress != null)
                    {
                        float flow = Convert.ToSingle(flowRate.InnerText, NumberFormatInfo.InvariantInfo);
                        float a = Convert.ToSingle(compA.InnerText, NumberFormatInfo.InvariantInfo);
                        float ramp = Convert.ToSingle(flowRamp.InnerText, NumberFormatInfo.InvariantInfo);
                        // MaxPressure is a raw integer. It is converted to display units, then
                        // formatted with PressurePrecision decimals followed by the units text.
                        float maxpress = (float)(Convert.ToInt32(maxPress.InnerText) * Globals.PressureConversionFactor);
                        string format = "F" + Globals.PressurePrecision.ToString();
                        string sMaxPress = maxpress.ToString(format) + " " + Globals.PressureUnits;

                        stringList.Add(string.Format(AcquityResources.GetString("MethodFlow", mgr), flow, ssvA.InnerText, a, ssvB.InnerText, 100.0f - a, ramp, sMaxPress));
                    }
                }
            }
            else // Method XML
            {
                // 'Standard' instrument method (could be AMT, or from instr method form) 
                //      or no XML => current settings
                float flowRate;
                float[] comp = new float[NumSolvents];
                int[] ssv = new int[NumSolvents];
                bool isMethod = !string.IsNullOrEmpty(methodXML);
                bool isStartup = false;
                float flowRamp;
                float maxPress;

                // With no XML, the current pump state is reported. The stored limit is divided
                // back to the raw unit because the factor below is applied to both branches.
                if (!isMethod)
                {
                    flowRate = GetCurrentFlow(comp, ssv);
                    flowRamp = this.FlowRampRate;
                    maxPress = (float)(this.HighPressureLimit / Globals.PressureConversionFactor);
                }
                else
                {
                    // A method supplies all seven values. IsStartup marks a startup method, which
                    // leaves out the solvent lines.
                    BSMMethod method = new BSMMethod(methodXML, bsmID);

                    flowRate = method.InitialFlowRate;
                    comp[0] = method.InitialCompositionA;
                    comp[1] = method.InitialCompositionB;
                    ssv[0] = method.SolventSelectionA;
                    ssv[1] = method.SolventSelectionB;
                    flowRamp = method.FlowRamp;
                    maxPress = method.MaxPressure;
                    isStartup = method.IsStartup;
                }
                maxPress *= (float)Globals.PressureConversionFactor;
                string format = "F" + Globals.PressurePrecision.ToString();
                string sMaxPress = maxPress.ToString(format) + " " + Globals.PressureUnits;
                stringList.Add(string.Format(Resources.GetString("MethodFlow"), flowRate, ssv[0], comp[0], ssv[1], comp[1], flowRamp, sMaxPress));

                // Solvent lines are added only for a non-startup method. When validation is on,
                // there is one line per solvent the method needs; when it is off, a single line
                // says solvents are not validated.
                if (isMethod && !isStartup)
                {
                    if (this.DoValidateSolvents)
                    {
                        SolventCatalog cat = new SolventCatalog();
                        for (int a = 0; a < NumSolvents; a++)
                        {
                            string sname;
                            if (SolventNeeded(methodXML, a, cat, out sname))
                            {
                                // The position shown is the method's raw selection for that
                                // solvent.
                                string pos = ssv[a].ToString();
                                stringList.Add(string.Format(Resources.GetString("Solvent_Needed"), ((char)('A' + a)).ToString(), pos, sname));
                            }
                        }
                    }
                    else
                        stringList.Add(Resources.GetString("Solvents_NoValidate"));
                }
            }
            // Miscellaneous Settings and custom configuration items are not known by the instrument
        }

        private bool SolventNeeded(string methodXml, int index, SolventCatalog cat, out string name)
        {
            // The method XML is parsed again on every call, so once per solvent index.
            BSMMethod method = new BSMMethod(methodXml, bsmID);
            XmlDocument methodDoc = method.Document;
            name = string.Empty;
            // The return value comes only from NeedsSolvent. name is filled when a SolventNameA or
            // SolventNameB element under the root has text: it takes the catalog's local name when
            // found, otherwise the raw text. It stays empty in every other case.
            bool needed = method.NeedsSolvent(index);
            if (needed)
            {
                string solvent = string.Empty;
                string key = string.Format("SolventName{0}", ((char)('A' + index)).ToString());
                XmlNode node = methodDoc.DocumentElement[key];
                if (node != null)
                    solvent = node.InnerText;

                if (!(string.IsNullOrEmpty(solvent)))
                {
                    SolventType type = cat.GetSolventByName(solvent, false);
                    if (type != null)
                        name = type.LocalName;
                    else
                        name = solvent;
                }
            }
            return needed;
        }

        public string GetControlPanelStatusInsertionText(string resID, string xml)
        {
            string s = null;

            // Only the four flush resource IDs produce text; any other ID returns null.
            switch (resID)
            {
                // added as unique text for the 2-solvent mixer
                case "CP_FlushSSVBeforeEquil":
                case "CP_FlushSSVBeforeStore":
                case "CP_FlushSSVBeforeWash":
                case "CP_FlushSSVManual":
                    {
                        int sa = 0, sb = 0;
                        float[] comp = new float[NumSolvents];
                        int[] ssv = new int[NumSolvents];
                        GetCurrentFlow(comp, ssv);

                        BSMMethod method = new BSMMethod(xml, bsmID);
                        bool SSVADiffer = ssv[0] != method.SolventSelectionA;
                        bool SSVBDiffer = ssv[1] != method.SolventSelectionB;
                        // A side is listed only when its method selection is non-zero and differs
                        // from the current one. Example: current valves 1/1 with method A2, B1
                        // give "A2"; method A2, B2 give "A2, B2"; no difference gives null.
                        sa = SSVADiffer ? method.SolventSelectionA : 0;
                        sb = SSVBDiffer ? method.SolventSelectionB : 0;

                        if (sa != 0 && sb != 0)
                            s = string.Format("A{0}, B{1}", sa, sb);
                        else if (sa != 0)
                            s = string.Format("A{0}", sa);
                        else if (sb != 0)
                            s = string.Format("B{0}", sb);
                        break;
                    }
            }
            return s;
        }

        protected float GetCurrentFlow(float[] comp, int[] ssv)
        {
            // Everything is read from one parse of StatusXml, so flow, compositions and valves
            // come from the same snapshot.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(StatusXml);
            XmlNode root = doc.DocumentElement;

            XmlNode node = root["Flow"];
            float flow = 0f;
            // A missing Flow element yields 0.
            if (node != null)
                flow = Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);

            // comp may be null to read flow only. ssv is read only when comp is given.
            if (comp != null)
            {
                for (int c = 0; c < NumSolvents; c++)
                {
                    node = root[string.Format("Composition{0}", (char)('A' + c))];
                    // Without a Composition element, that entry and its valve entry keep whatever
                    // the caller passed in, which is 0 for the fresh arrays used in this class.
                    if (node != null)
                    {
                        comp[c] = Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
                        if (ssv != null)
                        {
                            node = root[string.Format("SolventSelect{0}", (char)('A' + c))];
                            // A missing SolventSelect element is reported as 255. Example:
                            // CompositionA 60 with no SolventSelectA gives comp[0] = 60 and ssv[0]
                            // = 255.
                            if (node != null)
                                ssv[c] = Convert.ToInt32(node.InnerText, NumberFormatInfo.InvariantInfo);
                            else
                                ssv[c] = 255;
                        }
                    }
                }
            }

            return flow;
        }

        private bool WaitForPrimingContinue(object o)
        {
            // Predicate for the priming wait. It is true while the function is still
            // RF_SolventSelectValve, worker threads are enabled, and the pump has neither started
            // priming nor entered error.
            return (currentFunction == AutomationFunction.RF_SolventSelectValve)
                && AutomationServer.IsThreadEnabled
                && !isPriming && !isError;
        }

        private void WaitForPriming()
        {
            // The worker is registered with the remote object's KeepThread before it starts. It
            // polls every 2000 ms with MaxRetries set to 0.
            AutomationWorkerThread thread = new AutomationWorkerThread("BSMWaitForPriming", new ContinueWorkingDelegate(this.WaitForPrimingContinue));
            ((IRemoteAutomation)Globals.Remote).KeepThread(thread.Worker);
            thread.MaxRetries = 0;
            thread.SleepMsec = 2000;
            thread.Start();
        }

        private bool WaitForIdleContinue(object o)
        {
            // Predicate for the idle wait. It is true while a function other than RF_Null or
            // RF_Method is active, threads are enabled, and the pump is neither idle nor in error.
            // During ChangeSSV the function is RF_SolventSelectValve, so the idle and error flags
            // decide the result.
            return currentFunction != AutomationFunction.RF_Null
                && currentFunction != AutomationFunction.RF_Method
                && AutomationServer.IsThreadEnabled
                && !isIdle && !isError;
        }

        private void WaitForIdle()
        {
            // Same worker setup as WaitForPriming, driven by WaitForIdleContinue.
            AutomationWorkerThread thread = new AutomationWorkerThread("BSMWaitForIdle", new ContinueWorkingDelegate(this.WaitForIdleContinue));
            ((IRemoteAutomation)Globals.Remote).KeepThread(thread.Worker);
            thread.MaxRetries = 0;
            thread.SleepMsec = 2000;
            thread.Start();
        }

        /// <summary>
        /// Column wash and store take no action on this module.
        /// </summary>
        public void WashColumn(string methodXML, bool force)
        {
        }

        public void StoreColumn(string methodXML, bool force)
        {
        }

        public void ChangeSSV(string methodXML, bool force)
        {
            // Runs only when no other automation function is active; otherwise the call returns at
            // once. The function is set to RF_SolventSelectValve for the duration, so the wait
            // predicates and change-needed checks see it.
            if (currentFunction == AutomationFunction.RF_Null)
            {
                currentFunction = AutomationFunction.RF_SolventSelectValve;

                float[] comp = new float[NumSolvents];
                int[] ssv = new int[NumSolvents];
                // The current flow is captured before any change, so a forced change can restore
                // it afterwards.
                float flow = GetCurrentFlow(comp, ssv);

                int targetSsvA = 0, targetSsvB = 0;
                BSMMethod method = new BSMMethod(methodXML, bsmID);
                // Direct values from a one-shot SSV function take precedence over the method's
                // selections.
                bool hasDirectValues = GetSSVFunctionParameters(methodXML, out targetSsvA, out targetSsvB);
                if (!hasDirectValues)
                {
                    targetSsvA = method.SolventSelectionA;
                    targetSsvB = method.SolventSelectionB;
                }

                string ssvrinsetime = AutomationSettings.LoadSystemSetting("SolventSelect", "SSVTime");
                // A missing SSVTime setting gives a rinse time of 0.5. A present value is parsed
                // with invariant culture, and Single.Parse throws if it is not a number.
                float ssv_rinse_time = (ssvrinsetime == null) ? 0.5f : Single.Parse(ssvrinsetime, NumberFormatInfo.InvariantInfo);

                // A target of 0 means keep the current position. Example: a method with A2 and B0,
                // on valves 1/1, targets A2 and B1.
                if (targetSsvA == 0)
                    targetSsvA = ssv[0];
                if (targetSsvB == 0)
                    targetSsvB = ssv[1];

                bool SSVADiffer = ssv[0] != targetSsvA;
                // One journal entry is written for each side that changes, naming the letter and
                // the target position.
                if (SSVADiffer)
                    AutomationJournal.JournalAdd(this, "Journal_ChangingSSV", TR.Group.Run
                        , TR.Detail(new string[] { "A" + targetSsvA.ToString() }));

                bool SSVBDiffer = ssv[1] != targetSsvB;
                if (SSVBDiffer)
                    AutomationJournal.JournalAdd(this, "Journal_ChangingSSV", TR.Group.Run
                        , TR.Detail(new string[] { "B" + targetSsvB.ToString() }));

                // Nothing moves unless a side differs. In simulation mode, only a forced call
                // proceeds.
                if ((SSVADiffer || SSVBDiffer) && (force || !AutomationServer.SimulationMode))
                {
                    if (force || !AutomationServer.SimulationMode)
                    {
                        // ChangeFlow(null) stops the flow before priming starts, keeping the
                        // current composition and valves.
                        ChangeFlow(null);
                    }
                    //  clear anything that doesn't change
                    if (!SSVADiffer)
                        targetSsvA = 0;
                    if (!SSVBDiffer)
                        targetSsvB = 0;

                    // Unchanged sides are passed as 0. These zeroed targets are why the restore
                    // below falls back to ssv[0] and ssv[1].
                    PrimePump(ssv_rinse_time, (Solvents)targetSsvA, (Solvents)targetSsvB);


                    // Each wait runs on its own thread and is joined at once, so ChangeSSV blocks
                    // until the priming wait and then the idle wait finish.
                    Thread thread = new Thread(new ThreadStart(WaitForPriming));
                    thread.Name = "BSMWaitForPriming";
                    ((IRemoteAutomation)Globals.Remote).KeepThread(thread);
                    thread.Start();
                    thread.Join();

                    Thread idlethread = new Thread(new ThreadStart(WaitForIdle));
                    idlethread.Name = "BSMWaitForIdle";
                    ((IRemoteAutomation)Globals.Remote).KeepThread(idlethread);
                    idlethread.Start();
                    idlethread.Join();

                    // The earlier flow is restored only on a forced change, and only if the pump
                    // was flowing before. It is restored with the new solvent positions, so the
                    // valve setting just changed is kept.
                    if (force && flow > 0)
                    {
                        // Waits one second after reaching idle before setting the flow again.
                        Thread.Sleep(1000);
                        SetFlow(flow, comp[0], comp[1], (Solvents)(SSVADiffer ? targetSsvA : ssv[0]), (Solvents)(SSVBDiffer ? targetSsvB : ssv[1]), method.FlowRamp, method.MaxPressure);
                    }
                }

                // Reached on every path through the block that does not throw, including when
                // nothing differed, so later ChangeSSV calls are accepted.
                currentFunction = AutomationFunction.RF_Null;
            }
        }

        public string MethodAutomationSettings(string methodXML, bool startup)
        {
            string txt = "";
            // The three-argument constructor passes the startup flag through to BSMMethod.
            BSMMethod method = new BSMMethod(methodXML, startup, bsmID);
            // Only non-zero selections are listed, joined by ", ". Example: selections 2 and 0
            // give only the A entry.
            if (method.SolventSelectionA != 0)
                txt += string.Format(Resources.GetString("MethodSettings"), "A", method.SolventSelectionA);
            if (method.SolventSelectionB != 0)
            {
                if (txt.Length > 0)
                    txt += ", ";
                txt += string.Format(Resources.GetString("MethodSettings"), "B", method.SolventSelectionB);
            }
            return txt;
        }

        /// <summary>
        /// Shortens the journaling taks to one line
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private string JournalDetail(string param)
        {
            // The text is inserted as it is, as a single Param inside Params.
            return string.Format("<Params><Param>{0}</Param></Params>", param);
        }

        //===================== other

        public void ResetAutomation()
        {
            // Clears the active function so a ChangeSSV call can run again. It does not stop the
            // pump.
            currentFunction = AutomationFunction.RF_Null;
        }

        public override void SetFlow(float flow, float percentA, float percentB, Solvents solventA, Solvents solventB)
        {
            // After the base command, any flow above zero marks the column one below
            // ColumnPosition as not stored. It also restarts the shutdown timer unless a shutdown
            // is running. A zero flow leaves both unchanged.
            base.SetFlow(flow, percentA, percentB, solventA, solventB);

            if (flow > 0)
            {
                AutomationServer.SetColumnStored(AutomationServer.ColumnPosition - 1, false);
                if (!AutomationServer.IsShutdownRunning)
                    AutomationServer.ResetShutdownTime();
            }
        }

        public void SetFlow(float flow, float percentA, float percentB, Solvents solventA, Solvents solventB, float flowRamp, int maxPressure)
        {
            // The limit is given in the raw unit and is sent as it is.
            // The limit and ramp are set before the flow so that they already apply when the flow
            // starts.
            SetHighPressureLimit(maxPressure);
            SetFlowRampRate(flowRamp);

            // base.SetFlow is called directly, which bypasses the override above, so its column
            // and shutdown-timer steps are repeated here.
            base.SetFlow(flow, percentA, percentB, solventA, solventB);
            if (flow > 0)
            {
                AutomationServer.SetColumnStored(AutomationServer.ColumnPosition - 1, false);
                if (!AutomationServer.IsShutdownRunning)
                    AutomationServer.ResetShutdownTime();
            }
        }

        public bool ChangeFlow(IFlowParameters2 flow)
        {
            bool result = true;
            // A null argument stops the flow, keeping the current composition and valve positions,
            // and returns true without waiting.
            if (flow == null)
            {
                float[] comp = new float[NumSolvents];
                int[] ssv = new int[NumSolvents];
                GetCurrentFlow(comp, ssv);
                SetFlow(0, comp[0], comp[1], (Solvents)ssv[0], (Solvents)ssv[1]);
            }
            else
            {
                // Otherwise the requested parameters are applied, and the result reports whether
                // RampFlow saw the target flow in time.
                SetFlow(flow.InitialFlowRate
                    , flow.Solvent[0].Percent
                    , flow.Solvent[1].Percent
                    , (Solvents)flow.Solvent[0].Position
                    , (Solvents)flow.Solvent[1].Position
                    , flow.FlowRamp
                    , flow.MaxPressure
                    );
                result = RampFlow(flow.InitialFlowRate);
            }
            return result;
        }

        // manual flow update and "auto ramp" when not set externally
        private bool RampFlow(float targetFlow)
        {
            int n = 0;
            float[] comp = new float[NumSolvents];
            int[] ssv = new int[NumSolvents];
            int flow = 0;
            // Flows are compared as whole thousandths, truncated. A target of 0.5 becomes 500, and
            // a reported 0.5007 also becomes 500, so it counts as reached.
            int target = (int)(targetFlow * 1000.0f);

            // waiting for the pump to reach the target flow
            while (n++ < 30)
            {
                // The eSolventPrime activity is set on each poll and cleared afterwards, but only
                // when the server implements IAutomationServer2.
                if (AutomationServer is IAutomationServer2)
                    ((IAutomationServer2)AutomationServer).SetActivity(AutomationActivity.eSolventPrime, true);
                Thread.Sleep(1000);
                flow = (int)(GetCurrentFlow(comp, ssv) * 1000.0f);
                if (flow == target)
                    break;
            }

            if (AutomationServer is IAutomationServer2)
                ((IAutomationServer2)AutomationServer).SetActivity(AutomationActivity.eSolventPrime, false);

            // The result depends on n. A match on the third poll leaves n at 3 and returns true;
            // with no match, n ends at 31 and false is returned after about 30 seconds.
            return n < 30;
        }

        /// <summary>
        /// Do we confirm the state of the solvents?
        /// </summary>
        private bool DoValidateSolvents
        {
            get
            {
                // Only the exact text "true" enables validation; a missing setting or any other
                // text disables it.
                string val = AutomationSettings.LoadSystemSetting("Method", "ConfirmSolvents");
                return val == "true";
            }
        }

        /// <summary>
        /// Does the configured solvent match the label on the bottle?
        /// </summary>
        /// <param name="methodXML"></param>
        /// <returns></returns>
        public bool ValidateMethod(string methodXML)
        {
            // Passes when validation is off. Otherwise each solvent the method needs is checked in
            // order, and the first mismatch returns false; ValidateSolvent has already recorded
            // the error and journal entry by then.
            BSMMethod method = new BSMMethod(methodXML, bsmID);

            if (this.DoValidateSolvents)
            {
                // Mobile phase validation is easy
                SolventCatalog cat = new SolventCatalog();
                cat.Load(false);

                int i = 0;
                foreach (AutomationSolvent solvent in Solvents)
                {
                    if (method.NeedsSolvent(i))
                    {
                        // The method's selection minus one becomes the valve index;
                        // ConfiguredSolventId and the slot text add the one back.
                        if (!ValidateSolvent(cat, method, i, method.SolventSelection(i) - 1))
                            return false;
                    }
                    i++;
                }
            }
            return true;
        }

        private string ConfiguredSolventId(int solventIndex, int ssvIndex)
        {
            string id = "";
            // With a valve, the key is bsmID, '_', the label and ssvIndex + 1, so label A with
            // ssvIndex 1 gives bsmID + "_A2". Without a valve, the number is left out. The
            // configured catalog ID is then read from the Solvents settings section.
            if (Solvents[solventIndex].HasSSV)
                id = bsmID + '_' + Solvents[solventIndex].Label + (ssvIndex + 1).ToString();
            else
                id = bsmID + '_' + Solvents[solventIndex].Label;

            return AutomationSettings.LoadSystemSetting("Solvents", id);
        }

        private bool ValidateSolvent(SolventCatalog cat, BSMMethod method, int solventIndex, int ssvIndex)
        {
            bool ok = true;
            string need;
            if (solventIndex == 0)
                need = method.SolventNameA;
            else
                need = method.SolventNameB;

            string slot = "";

            // An empty required name passes without any check.
            if (need.Length > 0)
            {
                // The slot text is the letter and the position plus one. Example: solventIndex 1
                // with ssvIndex 0 gives "B1".
                slot = ((char)(65 + solventIndex)).ToString() + (ssvIndex + 1).ToString();

                // Fails when the configured ID is not in the catalog, when the required name is
                // not in the catalog, or when the two catalog entries have different IDs.
                SolventType ct = cat.GetSolventById(ConfiguredSolventId(solventIndex, ssvIndex));
                if (ct == null)
                    ok = false;
                else
                {
                    SolventType rt = cat.GetSolventByName(need, false);
                    if (rt != null)
                        ok = ct.ID == rt.ID;
                    else
                    {
                        // feh- not using RemoteSolventName enough to let the user choose this one now
                        ok = false;
                    }
                }
            }

            if (ok == false)
            {
                // A failure sets the automation error text and adds a Fault journal entry naming
                // the slot and the required solvent.
                SetAutomationError(string.Format(Resources.GetString("Journal_SolventMismatch"), slot, need));
                AutomationJournal.JournalAdd(this, "Journal_SolventMismatch", TR.Group.Fault
                    , TR.Detail(new string[] { slot, need }));

            }

            return ok;
        }

        #endregion

        #region ------------------- utilities for the instrument

        public uint SecondsRemaining
        {
            // Always 0.
            get { return 0; }
        }

        /// <summary>
        /// Assumes the remote object was created by the Broker
        /// </summary>
        public IAutomationServer AutomationServer
        {
            get
            {
                // Looked up through the broker by Name on every access. Returns null when the
                // broker is not an IBroker2.
                IBroker2 broker = Globals.Broker as IBroker2;
                if (broker != null)
                    return broker.GetAutomationServerById(Name);
                return null;
            }
        }

        public IAutomationJournal AutomationJournal
        {
            get
            {
                // Null when there is no server or when the server does not implement
                // IAutomationJournal.
                IAutomationServer server = AutomationServer;
                if (server != null)
                    return server as IAutomationJournal;
                return null;
            }
        }

        public bool IsAutomationEnabled()
        {
            // A missing server counts as disabled. AutomationServer is read twice here, so the
            // broker lookup runs twice.
            return AutomationServer != null && AutomationServer.Enabled;
        }

        public bool IsAutomationEnabled(AutomationFunction f)
        {
            // The function is matched by its enum member name, as given by ToString("g").
            return IsAutomationEnabled() && AutomationServer.GetFunctionEnabled(f.ToString("g"));
        }

        public int GetAutomationState()
        {
            int state;
            // Returns 0 when the server is disabled or inactive and 1 otherwise. The server must
            // exist, since it is dereferenced directly.
            if (!AutomationServer.Enabled || !AutomationServer.IsActive)
                state = 0; //AMT Disabled
            else
                state = 1;
            return state;
        }

        // pass Xml when you need the SM configured state, It does not query local settings.  
        public void JournalAdd(string msgResID, int icon, string xml)
        {
            // icon is cast to a journal group as it stands, and the journal must exist.
            AutomationJournal.JournalAdd(msgResID, (Talrelor.ACQUITY.Remote.Journal.Group)icon, xml);
        }

        #region ------------------- experiment actions

        /// <summary>
        /// Setup and stop notifications take no action here.
        /// </summary>
        public void OnSetupMethod(string methodXML, bool bApplyInitialConditions, bool bDoNotRunEvents, string xmlMethodParameters)
        {
        }

        public void OnStopMethod()
        {
        }

        public void OnRunFunction(AutomationFunction f, bool force, string xml)
        {
            // Forwards to the server with this module's Name as the source.
            AutomationServer.OnRunFunction(Name, f, force, xml);
        }
        #endregion

        #region ------------------- configurations

        public bool GetColumnPresent(int index)
        {
            // Column and solvent queries are answered by the automation server; the solvent query
            // adds this module's Name.
            return AutomationServer.GetColumnPresent(index);
        }

        public string GetColumnId(int index)
        {
            return AutomationServer.GetColumnId(index);
        }

        public string GetSolvent(int index, int pos)
        {
            return AutomationServer.GetSolvent(Name, index, pos);
        }

        public override void ResetPump()
        {
            // After the base reset, the reset marker makes SetAutomationError reset the automation
            // server and clear the error text.
            base.ResetPump();
            SetAutomationError("__Reset__");

        }

        public string GetAutomationError()
        {
            return this.AutoError;
        }

        public void SetAutomationError(string s)
        {
            // The "__Reset__" marker is never stored: it resets the server and is replaced by an
            // empty string. Any other text, including null, is stored as it is.
            if (s == "__Reset__")
            {
                AutomationServer.Reset(); // was previously a part of the reinitialization after instrument reset

                s = "";
            }
            this.AutoError = s;
        }

        /// <summary>
        /// Determines lowest level resources needed to perform activities.
        /// </summary>
        /// <param name="methodXML"></param>
        /// <param name="columns"></param>
        /// <param name="solvents"></param>
        public void GetRequiredResources(string methodXML, ref AutomationColumn[] columns
            , ref AutomationSolvent[] solvents
            )
        {
            // Switches the calling thread's UI culture to the neutral culture, and the change
            // stays on that thread after the call.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AcquityResources.NeutralCulture, true);

            // The columns argument is never touched; only the solvents array is filled in.
            ArrayList labels = new ArrayList(8);
            BSMMethod method = new BSMMethod(methodXML, bsmID);
            int selectionA = method.SolventSelectionA;
            int selectionB = method.SolventSelectionB;

            // The label uses the selection as it is, so a selection of 1 matches solvent label "A1".
            // Only the first solvent with a matching label is filled in.
            if (method.NeedsA)
                labels.Add("A" + selectionA.ToString());
            if (method.NeedsB)
                labels.Add("B" + selectionB.ToString());

            foreach (string label in labels)
            {
                foreach (AutomationSolvent sol in solvents)
                {
                    if (sol.Label == label)
                    {
                        // The configured catalog ID is read from the Solvents settings under Name,
                        // '_' and the label, for example Name + "_A1".
                        string keyString = Name + '_' + sol.Label;
                        string config_id = AutomationSettings.LoadSystemSetting("Solvents", keyString);

                        SolventCatalog cat = new SolventCatalog();
                        SolventType type = cat.GetSolventById(config_id);

                        // An ID not found in the catalog leaves that solvent's Name and Enabled
                        // unchanged.
                        if (type != null)
                        {
                            sol.Name = type.LocalName;
                            sol.Enabled = true;
                        }

                        break;
                    }
                }
            }
        }
        #endregion

        #endregion

        private void SetState(StState newState)
        {
            // All startup state changes pass through here; assigning an equal value does nothing.
            if (startupState != newState)
            {
                startupState = newState;
            }
        }
        #region IStartupStage Members

        public bool AdvanceStartup()
        {
            // Acts only while startup is Waiting, which StartupProc sets once priming has ended
            // and the pump has been stopped. In every other state the result is false.
            if (StartupState == StState.Waiting)
            {
                switch (startupStage)
                {
                    // From Priming, the deferred-setup flag picks the next stage. Null ends
                    // StartupProc without setting the final flow, while SettingMethod lets it
                    // apply the final flow. The state becomes Idle either way.
                    case Stage.Priming:
                        if (this.deferSetupMethod)
                            StartupStage = (int)Stage.Null;
                        else
                            StartupStage = (int)Stage.SettingMethod;
                        SetState(StState.Idle);
                        return true; // The state machine should work now, running to idle, and then setting to new method.
                    case Stage.SettingMethod:
                        // From SettingMethod the stage becomes Null, and StartupProc skips any
                        // remaining steps.
                        StartupStage = (int)Stage.Null;
                        return true;
                }
            }
            // Any other stage returns false and changes nothing.
            return false;
        }

        public string RestoreSettings(bool isAMT, bool isShutdown)
        {
            BSMStartupSettingsBase objStartSettings;
            // Shutdown or startup settings are restored as XML for this module's Name.
            if (isShutdown)
                objStartSettings = new BSMRemoteShutdownSettings(Name, isAMT);
            else
                objStartSettings = new BSMRemoteStartupSettings(Name, isAMT);
            string xml = objStartSettings.Restore();

            // Some of these settings need a summary of what they'll do, and so much be dealt with now
            if (isShutdown)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                // For shutdown, the ShutdownStopFlow setting must exist. When its Value is "true",
                // its Detail is filled with the stop-flow text before the XML is returned.
                XmlNode node = doc.SelectSingleNode(string.Format("//Settings/Setting[@name='{0}']", "ShutdownStopFlow"));
                if (node["Value"].InnerText == "true")
                    node["Detail"].InnerText = Resources.GetString("Shutdown_StopFlow");
                xml = doc.OuterXml;
            }
            return xml;
        }

        public void StoreSettings(bool isAMT, bool isShutdown, string xml)
        {
            BSMStartupSettingsBase objStartSettings;
            // The given XML is handed to the matching settings object, which stores it.
            if (isShutdown)
                objStartSettings = new BSMRemoteShutdownSettings(Name, isAMT, xml);
            else
                objStartSettings = new BSMRemoteStartupSettings(Name, isAMT, xml);
            objStartSettings.Store();
        }

        public void InterruptStartup()
        {
            // Setting the stage to Null ends every wait loop in StartupProc, which then skips the
            // final flow step.
            SetState(StState.Idle);
            StartupStage = (int)Stage.Null;
        }

        /// <summary>
        /// Used to log AMFC startup/shutdown.
        /// </summary>
        /// <param name="isAMT"></param>
        /// <param name="functionName"></param>
        /// <param name="instrumentName"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public bool LogResult(bool isAMT, string functionName, string instrumentName, string context)
        {
            // Always reports success; nothing is logged here.
            return true;
        }

        /// <summary>
        /// Thread running StartupProc. RunStartup refuses to start another while it is alive.
        /// </summary>
        protected Thread startupThread = null;

        public bool RunStartup(bool isAMT, bool _deferSetupMethod)
        {
            // The flag is stored before the running check, so even a refused call changes what
            // AdvanceStartup does for a startup already in progress.
            deferSetupMethod = _deferSetupMethod;
            if (startupThread != null && startupThread.IsAlive)
            {
                // A call made while startup runs cancels it: the stage becomes Null, which the
                // loops in StartupProc treat as the end.
                StartupStage = (int)Stage.Null; // Abort a second start button push
                return false;
            }

            try
            {
                startupThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(StartupProc));
                startupThread.Name = string.Format("Startup Thread - {0}", Name);
                // isAMT is boxed as the thread argument and unboxed by StartupProc.
                startupThread.Start(isAMT);
                return true;
            }
            catch (Exception e)
            {
                // A failure to create or start the thread is traced and reported as false.
                TraceLog.Write(System.Diagnostics.TraceLevel.Error,
                    "Exception :" + e.Message, "RemotenBSM.RunStartup");
                return false;
            }
        }

        public bool RunShutdown(bool isAMT)
        {
            BSMRemoteShutdownSettings objStartSettings = new BSMRemoteShutdownSettings(Name, isAMT);
            objStartSettings.Restore();
            // Returns true only when the stored settings ask to stop flow and StopFlow was called;
            // otherwise nothing is done.
            if (objStartSettings.Parameters.shutdownStopFlow) { StopFlow(); return true; }
            return false;
        }
        
        protected Stage startupStage = Stage.Null;
        /// <summary>
        /// Exposes startupStage as an int. The setter casts without checking, so a number outside 0
        /// to 2 is stored as an unnamed Stage value.
        /// </summary>
        public int StartupStage
        {
            get
            {
                return (int)startupStage;
            }
            set
            {
                startupStage = (Stage)value;
            }
        }

        public void ApplyMethod(bool isAMT)
        {
            BSMRemoteStartupSettings objStartSettings = new BSMRemoteStartupSettings(Name, isAMT);
            string xml = objStartSettings.Restore();
            // With empty restored XML, nothing is applied.
            if (!string.IsNullOrEmpty(xml))
            {
                float flowRate = objStartSettings.Parameters.finalFlowRate;
                float compA = objStartSettings.Parameters.finalCompositionA;
                // B is always 100 minus A, so A 30 gives B 70. The stored valve numbers are cast
                // to Solvents directly, unlike StartupProc, which maps them.
                float compB = 100 - compA;
                int ssvA = objStartSettings.Parameters.finalSolventA;
                int ssvB = objStartSettings.Parameters.finalSolventB;
                float flowRamp = objStartSettings.Parameters.flowRamp;
                int maxPressure = objStartSettings.Parameters.maxPressure;


                SetFlow(flowRate, compA, compB, (Solvents)ssvA, (Solvents)ssvB, flowRamp, maxPressure);
                // Blocks until the flow reaches the final rate or the poll limit runs out.
                RampFlow(flowRate);
            }
        }

        public Talrelor.ACQUITY.Remote.StState StartupState { get { return startupState; } }
 
        private void StartupProc(object _isAMT)
        {
            bool isAMT = (bool)_isAMT;

            // Passes through BSMMethod to be stored in correct container (BSM startup vs AMT snippet)
            BSMRemoteStartupSettings objStartSettings = new BSMRemoteStartupSettings(Name, isAMT);
            // Settings are read once at the start, and the final-flow values used later come from
            // this same object.
            string xmlStartup = objStartSettings.Restore();

            // Stage Priming and state InProgress mark the start. AdvanceStartup does nothing until
            // the state later becomes Waiting.
            StartupStage = (int)Stage.Priming;
            SetState(StState.InProgress);

            try
            {
                // Sends the stored startup command, if there is one, then waits 3 seconds. After
                // that it polls every 2 seconds until the pump is idle, in error, or the stage has
                // been set to Null by a cancel.
                if (!string.IsNullOrEmpty(xmlStartup))
                    DoCommand(xmlStartup);
                System.Threading.Thread.Sleep(3000);
                while (!IsIdle && !IsError && StartupStage != (int)Stage.Null) System.Threading.Thread.Sleep(2000);
                // An error ends startup through InterruptStartup, so the later loops exit at once.
                if (IsError)
                    InterruptStartup();

                // Logic is contained within the instrument - the next part of startup is waiting for
                //  the status to be idle, and then calling the method with the defer flag set - this would
                //  mean the flow will be set to flow forever, and never stop!

                // Disable the flow here.
                StopPump();
                System.Threading.Thread.Sleep(1000);

                // Continues only at Priming or Null. The stage is still Priming here unless
                // something changed it after the start.
                while (StartupStage != (int)Stage.Priming && StartupStage != (int)Stage.Null)
                    System.Threading.Thread.Sleep(1000);

                // Now wait while the sm resumes
                if (StartupStage == (int)Stage.Priming)
                {
                    // Waiting is the state AdvanceStartup requires. From here the thread polls
                    // every 2 seconds until AdvanceStartup or a cancel moves the stage to
                    // SettingMethod or Null.
                    SetState(StState.Waiting);

                    while (StartupStage != (int)Stage.SettingMethod && StartupStage != (int)Stage.Null)
                        System.Threading.Thread.Sleep(2000);

                    // Now Set the flow, etc.
                    // Flow change is buffered for at least a second to allow the interactive "live updates" from AMFC.  
                    if (StartupStage == (int)Stage.SettingMethod)
                    {
                        float flowRate = objStartSettings.Parameters.finalFlowRate;
                        float compA = objStartSettings.Parameters.finalCompositionA;
                        int ssvA = objStartSettings.Parameters.finalSolventA;
                        int ssvB = objStartSettings.Parameters.finalSolventB;
                        float flowRamp = objStartSettings.Parameters.flowRamp;
                        int maxPressure = objStartSettings.Parameters.maxPressure;


                        // Any stored solvent position other than 2 maps to Solvent1, so for
                        // example 0, 1 or 3 all select A. Composition B is always 100 minus A, so
                        // a stored A of 30 gives B = 70.
                        SetFlow(flowRate
                            , compA, 100 - compA
                            , ssvA == 2 ? Talrelor.ACQUITY.Remote.Solvents.Solvent2 : Talrelor.ACQUITY.Remote.Solvents.Solvent1
                            , ssvB == 2 ? Talrelor.ACQUITY.Remote.Solvents.Solvent2 : Talrelor.ACQUITY.Remote.Solvents.Solvent1
                            , flowRamp, maxPressure);
                        // Idle marks startup as complete once the final flow is set.
                        SetState(StState.Idle);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is traced, and the stage is still reset below.
                TraceLog.Write(System.Diagnostics.TraceLevel.Error,
                    "Exception :" + e.Message, "RemoteSM.RunStartup");
            }
            // Reached after normal completion and after a caught exception, so StartupStage ends
            // as Null and a new RunStartup can proceed once this thread exits.
            StartupStage = (int)Stage.Null;
        }
        #endregion
    }
}
