/*
 * Wraps a remote IRemoteBSM instrument for callers that address it by system name. CoreBSMCom's
 * command methods log the call, look up the instrument through GetInstrumentInterface, and forward
 * the command when no other client holds it exclusively. Every exception in them is logged and
 * swallowed, so callers get no failure signal. BSMCom builds on the page document it uses from its
 * base (XD, PageGeneralStatus, PageControlsState). XmlInitialization adds the status and control
 * elements, and GetControlStatusXml refills them from the instrument's StatusXml on each call and
 * returns the whole document as a string. Those elements must exist before GetControlStatusXml
 * runs, because it indexes them directly.
 */
using System;
using System.Text;
using System.Xml;
using Talrelor.ACQUITY.Remote;


namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Command side of the COM wrapper; each method takes the system name and resolves the
    /// instrument anew on every call rather than caching it.
    /// </summary>
    public class CoreBSMCom : InstrCom
    {
        /// <summary>
        /// Sealed, so every subclass loads its page configuration under the simple name of the
        /// assembly this type is compiled into.
        /// </summary>
        protected sealed override string PageConfigFilename
        {
            get { return GetType().Assembly.GetName().Name; }
        }

        /// <summary>
        /// Creates a new instance of CoreBSMCom
        /// </summary>
        public CoreBSMCom()
        {
        }

        /// <summary>Resets the instrument.</summary>
        /// <param name="systemname">The systemname.</param>
        public void ResetInstrument(string systemname)
        {
            // Any exception is logged under the BSMCom category and not rethrown. This includes
            // one raised when the lookup does not yield an IRemoteBSM.
            try
            {
                LCCLogging.LogMessage(String.Format("ResetInstrument(systemname={0})", systemname), "BSMCom");
                IRemoteBSM bsm = GetInstrumentInterface(systemname) as IRemoteBSM;

                // While the instrument is held exclusively, the reset is skipped and only a log
                // line records it.
                if (!bsm.IsExclusive)
                {
                    bsm.ResetInstrument();
                }
                else
                {
                    LCCLogging.LogMessage("Failed to ResetInstrument because IsExclusive=true", "BSMCom");
                }
                
            }
            catch (Exception ex)
            {
                LCCLogging.LogException(ex, "BSMCom");
            }
        }

        /// <summary>Set Flow Parameters</summary>
        /// <param name="systemname">The systemname.</param>
        /// <param name="flowRate">FlowRate.</param>
        /// <param name="compositionA">Composition of A in % of Solvents A and B.</param>
        /// <param name="compositionB">Composition of B.</param>
        /// <param name="solventA">Name of Solvent A.</param>
        /// <param name="solventB">Name of Solvent B.</param>
        public void SetFlowParameters(string systemname, float flowRate, float compositionA, float compositionB, int solventA, int solventB)
        {
            try
            {
                LCCLogging.LogMessage(String.Format("SetFlowParameters(systemname={0}, flowRate={1}, cA={2}, cB={3}, sA={4}, sB={5})", systemname, flowRate, compositionA, compositionB, solventA, solventB), "BSMCom");
                IRemoteBSM bsm = GetInstrumentInterface(systemname) as IRemoteBSM;

                if (!bsm.IsExclusive)
                {
                    // The integer solvent codes are cast straight to Solvents; a C# enum cast does
                    // not check that the value names a defined member.
                    bsm.SetFlow(flowRate, compositionA, compositionB, (Solvents)solventA, (Solvents)solventB);
                }
                else
                {
                    LCCLogging.LogMessage("Failed to SetFlowParameters because IsExclusive=true", "BSMCom");
                }

            }
            catch (Exception ex)
            {
                LCCLogging.LogException(ex, "BSMCom");
            }
        }

        public void PrimePump(string systemname, float duration, int SolventA, int SolventB)
        {
            try
            {
                LCCLogging.LogMessage(String.Format("PrimePump(systemname={0}, duration={1}, SolventA={2}, SolventB={3})",
                                    systemname, duration, SolventA, SolventB), "BSMCom");
                IRemoteBSM bsm = GetInstrumentInterface(systemname) as IRemoteBSM;
                if (!bsm.IsExclusive)
                {
                    XmlDocument statusDoc = new XmlDocument();
                    // With no resolver, loading the status string does not fetch any external DTD
                    // or entity it references.
                    statusDoc.XmlResolver = null;
                    statusDoc.LoadXml(bsm.StatusXml);
                    XmlNode status = statusDoc.DocumentElement;
                    // If Function already equals the priming enumeration text, nothing is sent and
                    // nothing is logged. A repeated call during priming is silently ignored.
                    if (status["Function"].InnerText != Resources.GetICSEnumeration("tFunction", "FunctionPriming_1002"))    
                    {
                        bsm.PrimePump(duration, (Solvents)SolventA, (Solvents)SolventB);
                    }
                }
                else
                {
                    LCCLogging.LogMessage("Failed to PrimePump because IsExclusive=true", "BSMCom");
                }
            }
            catch (Exception ex)
            {
                LCCLogging.LogException(ex, "BSMCom");
            }
        }

        public void PrimeSealWash(string systemname)
        {
            try
            {
                LCCLogging.LogMessage(String.Format("PrimeSealWash(systemname={0})", systemname), "BSMCom");
                IRemoteBSM bsm = GetInstrumentInterface(systemname) as IRemoteBSM;
                // Unlike the other commands, this one also requires the instrument to be online.
                if (bsm.IsOnLine && !bsm.IsExclusive)
                {

                    XmlDocument statusDoc = new XmlDocument();
                    statusDoc.XmlResolver = null;
                    // Seal-wash state comes from PumpStatusXml, not from StatusXml as in
                    // PrimePump.
                    statusDoc.LoadXml(bsm.PumpStatusXml);
                    XmlNode status = statusDoc.DocumentElement;
                    string sealWashState = status["SealWashState"].InnerText;
                    string primingState = Resources.GetICSEnumeration("tSealWashState", "SealWashStatePriming_3");
                    bool isPriming = sealWashState == primingState;
                    
                        // Works as a toggle. Any state other than priming (on or off) starts a
                        // seal-wash prime with SetSealWash(true), and a state equal to the priming
                        // enumeration stops it with SetSealWash(false).
                        if (!isPriming)
                        {
                            bsm.SetSealWash(true);
                        }
                        else  // On or off
                        {
                            bsm.SetSealWash(false);

                        }
                    
                }
                else
                {
                    // Both conditions are checked separately, so an instrument that is offline and
                    // exclusive produces two log lines.
                    if (bsm.IsExclusive)
                    {
                        LCCLogging.LogMessage("Failed to PrimeSealWash because IsExclusive=true", "BSMCom");
                    }
                    if (!bsm.IsOnLine)
                    {
                        LCCLogging.LogMessage("Failed to PrimeSealWash because IsOnline=false", "BSMCom");
                    }
                }
            }
            catch (Exception ex)
            {
                LCCLogging.LogException(ex, "BSMCom");
            }
        }


        /// <summary>Stops the pump.</summary>
        /// <param name="systemname">The systemname.</param>
        public void StopPump(string systemname)
        {
            try
            {
                LCCLogging.LogMessage(String.Format("StopPump(systemname={0})", systemname), "BSMCom");
                IRemoteBSM bsm = GetInstrumentInterface(systemname) as IRemoteBSM;
                // No IsExclusive or IsOnLine check here, so a stop is sent even while another
                // client holds the instrument exclusively.
                bsm.StopPump();
            }
            catch (Exception ex)
            {
                LCCLogging.LogException(ex, "BSMCom");
            }
        }
    }

    /// <summary>
    /// Contains the COM class that is used by both ICS
    /// and ControlPanel to access the remote instrument.
    /// </summary>
    public class BSMCom : CoreBSMCom
    {

        /// <summary>
        /// Creates a new instance of BSMCom
        /// </summary>
        public BSMCom()
        {
        }

        /// <summary>
        /// Adds BSM-specific nodes to the page document: two flags under general status and ten
        /// control elements under controls state, each with a Text, Error or Selection child.
        /// </summary>
        protected override void XmlInitialization()
        {
            PageRoot["Name"].InnerText = "BSMControl";

            // Add new root level elements.
            PageGeneralStatus.AppendChild(XD.CreateElement("IsPriming"));
            PageGeneralStatus.AppendChild(XD.CreateElement("IsSealWashActive"));

            PageControlsState.AppendChild(XD.CreateElement("crl_State"));
            PageControlsState.AppendChild(XD.CreateElement("lsc_Flow"));
            PageControlsState.AppendChild(XD.CreateElement("crl_PressureStatus"));
            PageControlsState.AppendChild(XD.CreateElement("cl_PressureUnits"));
            PageControlsState.AppendChild(XD.CreateElement("cwl_FlowStatus"));
            PageControlsState.AppendChild(XD.CreateElement("cl_FlowUnits"));
            PageControlsState.AppendChild(XD.CreateElement("csl_PumpAStatus"));
            PageControlsState.AppendChild(XD.CreateElement("cwl_CompA"));
            PageControlsState.AppendChild(XD.CreateElement("csl_PumpBStatus"));
            PageControlsState.AppendChild(XD.CreateElement("cwl_CompB"));

            // These child elements are what GetControlStatusXml writes into with expressions like
            // PageControlsState["crl_State"]["Text"]. Removing one here makes that indexer return
            // null there.
            PageControlsState["crl_State"].AppendChild(XD.CreateElement("Text"));
            PageControlsState["crl_State"].AppendChild(XD.CreateElement("Error"));
            PageControlsState["lsc_Flow"].AppendChild(XD.CreateElement("Selection"));
            PageControlsState["crl_PressureStatus"].AppendChild(XD.CreateElement("Text"));
            PageControlsState["cl_PressureUnits"].AppendChild(XD.CreateElement("Text"));
            PageControlsState["cwl_FlowStatus"].AppendChild(XD.CreateElement("Text"));
            PageControlsState["cl_FlowUnits"].AppendChild(XD.CreateElement("Text"));
            PageControlsState["csl_PumpAStatus"].AppendChild(XD.CreateElement("Selection"));
            PageControlsState["cwl_CompA"].AppendChild(XD.CreateElement("Text"));
            PageControlsState["csl_PumpBStatus"].AppendChild(XD.CreateElement("Selection"));
            PageControlsState["cwl_CompB"].AppendChild(XD.CreateElement("Text"));
            
            // The base initialization runs last, after the BSM elements are already in the
            // document.
            base.XmlInitialization();
        }

        /// <summary>This function is called by ICS in order to get the Xml
        /// status document ICS uses to update the UI.</summary>
        /// <returns>String containing Xml to go in the ICS status document</returns>
        public string GetControlStatusXml(string systemname)
        {
            // Writes a trace line to the console on every poll.
            System.Console.WriteLine("BSM GetControlStatusXml()");
            try
            {
                bool isOffline = true;
                bool isExclusive = false;
                bool isInError = false;
                string statusErrorMsg = String.Empty;
                string statusErrorTitle = String.Empty;
                bool isSealWashActive = false;
                // A direct cast, so an interface of another type throws and lands in the catch. A
                // null result passes through to the not-connected branch below.
                IRemoteBSM remoteBSM = (IRemoteBSM)GetInstrumentInterface(systemname);


                if (null != remoteBSM)
                {
                    string s = remoteBSM.StatusXml;

                    XmlDocument xdResult = new XmlDocument();
                    xdResult.XmlResolver = null;
                    xdResult.LoadXml(s);
                    XmlNode xnData = xdResult.DocumentElement;
                    


                    // See if there is a LED alarm:
                    XmlNode ledAlarm = xnData["LedAlarm"];

                    // Records whether the pump is a nano model in SystemParameters on every poll.
                    SystemParameters.SetValue("IsNano", remoteBSM.IsNanoPump);


                    isOffline = !remoteBSM.IsOnLine;
                    // Exclusivity is taken from the status XML text; Boolean.Parse accepts
                    // "true"/"false" in any case and throws on anything else.
                    isExclusive = Boolean.Parse(xnData["IsExclusive"].InnerText);
                    // Any seal-wash state other than off, including priming, counts as active.
                    isSealWashActive = xnData["SealWashState"].InnerText != Resources.GetICSEnumeration("tSealWashState", "SealWashStateOff_1");

                    if (xnData["Function"].InnerText != Resources.GetICSEnumeration("tFunction", "FunctionPriming_1002"))
                    {
                        PageGeneralStatus["IsPriming"].InnerText = "false";
                    }
                    else
                    {
                        PageGeneralStatus["IsPriming"].InnerText = "true";
                    }
                    

                    // Update Flow Controls
                    PageControlsState["cl_FlowUnits"]["Text"].InnerText = xnData["FlowUnits"].InnerText;
                    // The instrument's solvent numbers are one-based and the selection index is
                    // zero-based, so SolventSelectA "1" becomes Selection "0" and "2" becomes "1".
                    PageControlsState["csl_PumpAStatus"]["Selection"].InnerText = (int.Parse(xnData["SolventSelectA"].InnerText) - 1).ToString();
                    PageControlsState["csl_PumpBStatus"]["Selection"].InnerText = (int.Parse(xnData["SolventSelectB"].InnerText) - 1).ToString();
                    PageControlsState["cwl_FlowStatus"]["Text"].InnerText = xnData["Flow"].InnerText;
                    PageControlsState["cwl_CompA"]["Text"].InnerText = xnData["CompositionA"].InnerText;
                    PageControlsState["cwl_CompB"]["Text"].InnerText = xnData["CompositionB"].InnerText;

                    #region Culture
                    // Sets the thread culture from AcquityResources before pressure is localized
                    // below. The neutral Chinese names zh-CHS and zh-CHT are mapped to the
                    // specific cultures zh-CN and zh-TW. The UI culture uses the neutral culture
                    // name.
                    if (AcquityResources.Culture == "zh-CHS")
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("zh-CN");
                    }
                    else if (AcquityResources.Culture == "zh-CHT")
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("zh-TW");
                    }
                    else
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(AcquityResources.Culture);
                    }
                    System.Threading.Thread.CurrentThread.CurrentUICulture =
                        new System.Globalization.CultureInfo(AcquityResources.NeutralCulture);
                    #endregion

                    // Pressure units are reset first so that the localized value and the units
                    // label written just after come from the same settings.
                    Globals.ResetPressureUnits();
                    PageControlsState["crl_PressureStatus"]["Text"].InnerText = Globals.LocalizePressure(xnData["Pressure"].InnerText);
                    PageControlsState["cl_PressureUnits"]["Text"].InnerText = Talrelor.ACQUITY.Globals.PressureUnits;
                    
                    // The LED state text from the status document is turned into the flow
                    // indicator's selection.
                    PageControlsState["lsc_Flow"]["Selection"].InnerText = LEDHelper(xnData["LedState"].InnerText);

                    // Only the error state sets isInError. The LED alarm text, when present,
                    // becomes the title shown in crl_State. Otherwise the generic error text is
                    // used for both message and title.
                    if (xnData["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateError_5"))
                    {
                        isInError = true;
                        if (ledAlarm["Text"].InnerText != "")
                        {
                            statusErrorMsg = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                            // 'Set the alarm code
                            statusErrorTitle = ledAlarm["Text"].InnerText;
                        }
                        else
                        {
                            statusErrorMsg = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                            statusErrorTitle = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                        }
                    }
                    // 'running inject is displayed with the Function name - for example, Purging: In Progress
                    else if (xnData["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4"))
                    {
                        // While injecting, only the state text is shown rather than the function
                        // and its progress text.
                        if (xnData["Function"].InnerText != Resources.GetICSEnumeration("tFunction", "FunctionInjecting_1001"))
                        {
                            statusErrorMsg = xnData["Function"].InnerText + ": " + xnData["FunctionTextID"].InnerText;
                        }
                        else
                        {
                            statusErrorMsg = xnData["State"].InnerText;
                        }
                    }
                    else if (xnData["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0"))
                    {
                        // While initializing, the progress text alone is shown, without the state
                        // name.
                        statusErrorMsg = xnData["FunctionTextID"].InnerText; // 'Display what it is doing in function - "Loading..."
                    }
                    else if (xnData["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1"))
                    {
                        statusErrorMsg = "";
                    }
                    else
                    {
                        // Any other state is shown by its raw state text.
                        statusErrorMsg = xnData["State"].InnerText;
                    }
                }
                else
                {
                    // Not-connected path: the LED is set to none and the generic error text
                    // becomes the message. Because isInError stays false, crl_State shows that
                    // message with Error "false", and the not-connected title is not displayed.
                    PageControlsState["lsc_Flow"]["Selection"].InnerText = LEDHelper(LED.Mode.NONE);
                    isOffline = true;
                    statusErrorMsg = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                    statusErrorTitle = Resources.GetString("BSMControlPanel_NotConnected");
                }

                // In error the title is shown and the control is flagged. In every other case,
                // including offline, the message is shown.
                if (isInError)
                {
                    PageControlsState["crl_State"]["Text"].InnerText = statusErrorTitle;
                    PageControlsState["crl_State"]["Error"].InnerText = "true";
                }
                else
                {
                    PageControlsState["crl_State"]["Text"].InnerText = statusErrorMsg;
                    PageControlsState["crl_State"]["Error"].InnerText = "false";
                }

                // Boolean flags are written as lowercase "true"/"false" strings.
                PageGeneralStatus["Offline"].InnerText = (isOffline ? "true" : "false");
                PageGeneralStatus["Exclusive"].InnerText = (isExclusive ? "true" : "false");
                PageGeneralStatus["Error"].InnerText = (isInError ? "true" : "false");
                PageGeneralStatus["IsSealWashActive"].InnerText = (isSealWashActive ? "true" : "false");

                // StatusMessage always mirrors whatever text crl_State ended up with.
                PageGeneralStatus["StatusMessage"].InnerText = PageControlsState["crl_State"]["Text"].InnerText;

                // Returns the complete page document, not only the nodes updated above.
                return XD.OuterXml;
            }
            catch (Exception e)
            {
                System.Console.WriteLine("EXCEPTION BSM GetControlStatusXml(): " + e.Message);
                TraceLog.WriteException(e);
            }
            // Reached only after an exception; callers then receive null instead of a document.
            return null;
        }		

    }
}
