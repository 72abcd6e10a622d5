using System;
using System.Diagnostics;
using System.Xml;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Plot;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Wrappers for static data used in the binary solvent manager.
    /// </summary>
    [ComVisible(false)]
    public class BSMGlobals : InstrumentGlobals<IRemoteBSM>
    {
        public static bool isPumpExclusive = false;
        public static bool isPriming = false;
        public const int MaxAuxPumps = 2;
        public const float MaxNanoFlowRate = 100f;

        static bool? isServer171 = null;

        bool cachedHasSystemFlow = false;
        bool cachedIsAvailable = false;
        string cachedRoleName = "";

        /// <summary>
        /// Constructs an instance of BSMGlobals.
        /// </summary>
        /// <param name="iremote">a remote interface to a binary solvent manager</param>
        public BSMGlobals(IRemoteBSM iremote)
            : base(iremote)
        {
        }

        /// <summary>
        /// Updates class-specific cached data.
        /// </summary>
        /// <param name="configID">the configID of the binary solvent manager</param>
        protected override void updateAdditionalRemotingCalls(string configID)
        {
            IRemoteBSM iremote = InstrumentGlobals<IRemoteBSM>.RemoteInterface(configID);

            if (iremote != null)
            {
                // Locals shadow the fields here; all three values are read first and only then
                // stored, so a throw from the remote leaves the previous cache intact.
                bool cachedHasSystemFlow = Globals.HasSystemFlow;
                string cachedRoleName = iremote.RoleName;
                bool cachedIsAvailable = iremote.IsAvailable;

                // HasSystemFlow comes from the shared Globals state, not from this instrument's
                // remote interface.
                this.cachedHasSystemFlow = cachedHasSystemFlow;
                this.cachedIsAvailable = cachedIsAvailable;
                this.cachedRoleName = cachedRoleName;
            }
        }

        /// <summary>
        /// Returns whether cached data indicates the BSM has a system flow.
        /// </summary>
        /// <param name="configID">the configID of the BSM</param>
        /// <returns>whether the cached data indicates the BSM has a system flow</returns>
        public static bool HasSystemFlow(string configID)
        {
            // A null or empty configID, or one with no BSMGlobals instance, reports false instead
            // of throwing.
            if (string.IsNullOrEmpty(configID))  return false;

            BSMGlobals globals = InstrumentGlobals<IRemoteBSM>.GetInstance(configID) as BSMGlobals;

            return globals != null ? globals.cachedHasSystemFlow : false;
        }
    
        /// <summary>
        /// Returns whether cached data indicates the BSM is available.
        /// </summary>
        /// <param name="configID">the configID of the BSM</param>
        /// <returns>whether the cached data indicates the BSM is available</returns>
        public static bool IsAvailable(string configID)
        {
            if (string.IsNullOrEmpty(configID)) return false;

            BSMGlobals globals = InstrumentGlobals<IRemoteBSM>.GetInstance(configID) as BSMGlobals;

            return (globals != null) ? globals.cachedIsAvailable : false;
        }

        /// <summary>
        /// Returns the role name of a BSM.
        /// </summary>
        /// <param name="configID">the configID of the BSM</param>
        /// <returns>the role name</returns>
        public static string RoleName(string configID)
        {
            // Without a cached instance the role name is the empty string, never null.
            if (string.IsNullOrEmpty(configID)) return "";

            BSMGlobals globals = InstrumentGlobals<IRemoteBSM>.GetInstance(configID) as BSMGlobals;

            return (globals != null) ? globals.cachedRoleName : "";
        }

       /// <summary>
        /// Returns a compatibility interface to the BSM form manager.
        /// </summary>
        /// <param name="configID">the configID of the BSM</param>
        /// <returns>a BSM form manager compatibility interface</returns>
        public static IBSMFormManagerCompatibility Compat(string configID)
        {
            return Globals.GetFormManager(configID) as IBSMFormManagerCompatibility;
        }

        /// <summary>
        /// Returns a remote interface to an instrument.
        /// </summary>
        /// <param name="configID">the configID of the instrument</param>
        /// <returns>the remote interface</returns>
        public static IRemoteBSM RemoteBSM(string configID)
        {
            IRemoteBSM iremote = null;

            if (!string.IsNullOrEmpty(configID)) iremote = Globals.GetRemoteInstrument<CachedRemoteBSMAdapter>(configID) as IRemoteBSM;

            return iremote;
        }
       
        /// <summary>
        /// Gets a remote interface to an auxiliary solvent manager.
        /// </summary>
        public static IRemoteBSM RemoteASM
        {
            get
            {
                // Only SMPP and Mx systems have an auxiliary solvent manager; all other system
                // types get null.
                if (Globals.systemStyle.Type == SystemTypes.SMPP || Globals.systemStyle.Type == SystemTypes.Mx)
                {
                    try
                    {
                        // Any failure to reach the "ACQ-ASM" interface, including a failed cast,
                        // is reported as null.
                        if (Globals.Remote == null) return null;

                        return (IRemoteBSM)Globals.Remote.GetRemoteInterface("ACQ-ASM");
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets or sets the Flow Rate text string to/from BSM
        /// </summary>
        private static string flowRateText = null;

        public static string FlowRateText
        {
            get { return flowRateText; }
            set { flowRateText = value; }
        }

        /// <summary>
        /// Saves the specified the auxiliary flow rate text string.
        /// </summary>
        /// <param name="index">the index of the auxiliary pump</param>
        /// <param name="s">the aux flow rate text string</param>
        public static void SetAuxFlowRateText(int index, string s)
        {
            // An index outside 0 to MaxAuxPumps - 1 is ignored silently rather than throwing.
            if (index >= 0 && index < MaxAuxPumps) auxFlowRateText[index] = s;
        }

        /// <summary>
        /// Returns if the BSM is flowing.
        /// </summary>
        public static bool IsFlowing
        {
            get
            {
                double flowRate = 0;
                double auxFlowRate = 0;

                // Parsing uses the invariant culture, so a decimal point is expected whatever the
                // console's regional settings; null or unparsable text leaves the rate at zero.
                double.TryParse(flowRateText, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out flowRate);

                for (int i = 0; i < MaxAuxPumps; i++)
                {
                    double a = 0;

                    // Slots never set through SetAuxFlowRateText stay null and fail to parse,
                    // adding nothing to the total.
                    if (double.TryParse(auxFlowRateText[i], System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out a))
                        auxFlowRate += a;
                }

                // Main and auxiliary rates are summed, so any positive rate on any pump counts as
                // flowing; text that fails to parse counts as zero.
                bool isPumpFlowing = ((flowRate + auxFlowRate) > 0);

                // Reading this property also publishes the result as the "IsPumpFlowing" system
                // parameter, so every read has that side effect.
                SystemParameters.SetValue("IsPumpFlowing", isPumpFlowing);

                return isPumpFlowing;
            }
        }

        /// <summary>
        /// Stops the pump without confirmation prompt.
        /// </summary>
        /// <param name="iRemote">The pump to stop.</param>
        public static void StopFlow(IRemoteBSM iRemote)
        {
            try
            {
                // Clear out exclusive flag
                try
                {
                    Globals.Remote.RemoteSystem.ExclusiveOperation = ExclusiveOperationState.None;
                }
                catch (Exception flagEx)
                {
                    TraceLog.WriteException(flagEx);
                }

                // Stop the pump
                if (iRemote != null) iRemote.StopPump();

                // Handle second solvent manager in magellan applications
                if (Globals.systemStyle.Type == SystemTypes.SMPP || Globals.systemStyle.Type == SystemTypes.Mx)
                {
                    IRemoteBSM iAuxBSM = BSMGlobals.RemoteASM;
                    if (iAuxBSM != null) iAuxBSM.StopPump();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; if stopping the first pump throws, the
                // auxiliary pump is not stopped.
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Calls up the pump Set Flow Rate dialog if pump is available.
        /// </summary>
        /// <param name="iRemote">the remote interface of the pump in question</param>
        /// <param name="input">the field to focus on when the form is displayed</param>
        public static void SetFlow(IRemoteBSM iRemote, BSMFlowForm.Input input)
        {
            // Launch the pump form if pump is available
            if (iRemote.IsAvailable)
            {
                BSMFlowForm bsmFlow = new BSMFlowForm(iRemote);
                bsmFlow.Nano = iRemote.IsNanoPump;
                bsmFlow.ShowSetFlow(input);
            }
        }

        /// <summary>
        /// Responds to the Stop Flow button clicking in the console.
        /// </summary>
        /// <param name="sender">the clicked button on the console</param>
        /// <param name="e">the event arguments</param>
        public static void StopFlow_Click(object sender, ToolButtonEventArgs e)
        {
            try
            {
                Globals.StopFlow_click(sender, e);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Responds to the Stop Flow button clicking in a solvent deliverty form
        /// </summary>
        /// <param name="sender">the clicked button on the form</param>
        /// <param name="e">the event arguments</param>
        public static void StopFlow_Click(object sender, EventArgs e)
        {
            // Both arguments are passed as null, with the cast selecting the console overload
            // rather than recursing into this one.
            StopFlow_Click(null, (ToolButtonEventArgs)null);
        }

        /// <summary>
        /// Shows the Set Flow dialog of a pump that is online, not initializing and usable.
        /// </summary>
        /// <param name="input">the field to focus on when the form is displayed</param>
        /// <param name="configID">the configID of the pump</param>
        public static void SetFlow_Click(BSMFlowForm.Input input, string configID)
        {
            IRemoteBSM iRemote = RemoteBSM(configID);

            if (iRemote != null)
            {
                // Flow can be set only when the pump is online and not initializing; an exclusive
                // lock allows it only in an interactive system.
                bool canSetFlow = iRemote.IsOnLine && !Compat(iRemote.Name).IsInitializing && (!iRemote.IsExclusive || Globals.Remote.RemoteSystem.IsInteractive);

                if (canSetFlow)
                {
                    // The form manager is looked up by the identity's instrument type, not by
                    // configID.
                    BSMFormManagerBase formManager = Globals.GetFormManager(Identity.Info().InstrumentType) as BSMFormManagerBase;
                    if (formManager != null) formManager.ShowSetFlow(input);
                }
            }
        }

        /// <summary>
        /// Responds to the Flow button clicking in the console.
        /// </summary>
        /// <param name="sender">the clicked button on the console</param>
        /// <param name="e">the event arguments</param>
        public static void SetFlow_Click(object sender, ToolButtonEventArgs e)
        {
            try
            {
                // With more than one pump, the shared handler is used so that a pump can be
                // chosen; otherwise this instrument's configuration is used directly.
                if (Globals.HowManyPumps > 1)
                    Globals.SetFlow_click(sender, e);
                else
                    SetFlow_Click(BSMFlowForm.Input.Flow, Globals.GetInstrumentConfigName(Identity.Info().InstrumentType));
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }
        /// <summary>
        /// Responds to the Set Flow button clicking in sample manager method dashboard
        /// </summary>
        /// <param name="input">The parameter to focus on</param>
        public static void SetFlow_Click(BSMFlowForm.Input input)
        {
            try
            {
                if (Globals.HowManyPumps > 1)
                    Globals.SetFlow_click(null, null);
                else
                    SetFlow_Click(input, Globals.GetInstrumentConfigName(Identity.Info().InstrumentType));
                
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Responds to the Flow button clicking in a solvent deliverty form
        /// </summary>
        /// <param name="sender">the clicked button on the form</param>
        /// <param name="e">the event arguments</param>
        public static void SetFlow_Click(object sender, EventArgs e)
        {
            SetFlow_Click(BSMFlowForm.Input.Flow);
        }

        /// <summary>
        /// Sees if the pump is present and available.
        /// </summary>
        /// <param name="configID">The instrument config id of the pump we are working with.</param>
        /// <returns>True if available. False if not.</returns>
        public static bool IsPumpAvailable(string configID)
        {
            IRemoteBSM iRemote = RemoteBSM(configID);

            if (iRemote != null)
                return iRemote.IsAvailable;
            else
                return false;
        }

        /// <summary>
        /// Sees if the pump is present and online.
        /// </summary>
        /// <param name="configID">The instrument config id of the pump we are working with.</param>
        /// <returns>True if online. False if not.</returns>
        public static bool IsPumpOnline(string configID)
        {
            IRemoteBSM iRemote = RemoteBSM(configID);

            if (iRemote != null)
                return iRemote.IsOnLine;
            else
                return false;
        }

        /// <summary>
        /// Sees if the pump is present and exclusively locked.
        /// </summary>
        /// <param name="configID">The instrument config id of the pump we are working with.</param>
        /// <returns>True if locked. False if not.</returns>
        public static bool IsPumpExclusive(string configID)
        {
            IRemoteBSM iRemote = RemoteBSM(configID);

            if (iRemote != null)
                return iRemote.IsExclusive;
            else
                return false;
        }

        /// <summary>
        /// Tests whether the auxiliary solvent manager is online.
        /// </summary>
        /// <returns>whether the auxiliary solvent manager is online</returns>
        public static bool IsAuxPumpOnline()
        {
            IRemoteBSM iRemote = RemoteASM;

            if (iRemote != null)
                return iRemote.IsOnLine;

            return false;
        }


        /// <summary>
        /// Sets the Pump buttons presence availability exclusivity from service state/
        /// </summary>
        public static void SetPumpButtons(string configID, ConsoleToolBar toolbar)
        {
            bool isAvailable = IsAvailable(configID);
            bool hasSysFlow = HasSystemFlow(configID);

            toolbar.EnableButton(ConsoleToolBar.ToolButton.Flow, isAvailable);
            // Image index 1 shows that system flow is present and 0 that it is not.
            toolbar.SetButtonImage(ConsoleToolBar.ToolButton.Flow, hasSysFlow ? 1 : 0);

            // Stop stays enabled while the pump is exclusively locked, even when offline, so a
            // locked operation can still be stopped.
            bool canStopFlow = InstrumentGlobals<IRemoteBSM>.IsExclusive(configID) || (hasSysFlow && InstrumentGlobals<IRemoteBSM>.IsOnline(configID));
            toolbar.EnableButton(ConsoleToolBar.ToolButton.Pause, canStopFlow);
        }
        public static void SetPumpButtons(IRemoteBSM iRemote, ConsoleToolBar toolbar)
        {
            // Unlike the configID overload, this one queries the live remote interface rather than
            // cached data, and iRemote must not be null.
            bool isAvailable = iRemote.IsAvailable;
            bool hasSysFlow = Globals.HasSystemFlow;

            toolbar.EnableButton(ConsoleToolBar.ToolButton.Flow, isAvailable);
            toolbar.SetButtonImage(ConsoleToolBar.ToolButton.Flow, hasSysFlow ? 1 : 0);

            bool canStopFlow = iRemote.IsExclusive || (hasSysFlow && iRemote.IsOnLine);
            toolbar.EnableButton(ConsoleToolBar.ToolButton.Pause, canStopFlow);
        }

        /// <summary>
        /// Determines if a Flow is currently in progress
        /// </summary>
        public static bool GetIsFlowing(IRemoteBSM iRemote)
        {
            double flowRate = 0;
            XmlDocument domDoc = new XmlDocument();
            // Throws if the status XML is malformed or has no Flow element; callers must handle
            // that.
            domDoc.LoadXml(iRemote.StatusXml);
            XmlNode root = domDoc.DocumentElement;
            XmlNode rootEntry;

            rootEntry = root["Flow"];
            string flowRateText = rootEntry.InnerText;

            // A rate of zero, a negative rate or unparsable text all count as not flowing.
            double.TryParse(flowRateText, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out flowRate);
            return (flowRate > 0);
        }

        /// <summary>
        ///  Sets the trapping valve status based on the trappingOn parm passed to it.
        ///  
        /// </summary>
        public static bool SetTrappingValvePositionNonDiagnostic(bool trappingOn)
        {
            bool success = false;

            try
            {
                if (Globals.Remote != null)
                {
                    IInstrumentBase[] iRemotes = Globals.Remote.RemoteInterfaces;

                    foreach (IInstrumentBase i in iRemotes)
                    {
                        try
                        {
                            // The Boolean is written as "True" or "False", as produced by
                            // bool.ToString.
                            string commandXml = "<SetTrappingValvePositionNonDiagnostic><TrappingOn>" + trappingOn.ToString() + "</TrappingOn></SetTrappingValvePositionNonDiagnostic>";

                            // The command is sent to every remote interface; success is reported
                            // if at least one accepts it.
                            bool accepted = i.DoCommand(commandXml);
                            if (accepted == true)
                                success = true;
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "SMGlobals.SetTrappingValvePositionNonDiagnostic");
            }

            return success;
        }

        /// <summary>
        /// Returns if the Seal Wash is currently Active
        /// </summary>
        public static bool IsSealWashActive(string configID)
        {
            try
            {
                // An offline or missing pump reports seal wash as inactive.
                if (IsPumpOnline(configID))
                {
                    IRemoteBSM iRemote = RemoteBSM(configID);
                    if (iRemote == null) return false;

                    XmlDocument domDoc = new XmlDocument();
                    domDoc.LoadXml(iRemote.PumpStatusXml);

                    XmlNode root = domDoc.DocumentElement;
                    XmlNode rootEntry;

                    rootEntry = root["SealWashState"];
                    string isWashOnText = rootEntry.InnerText;
                    // Any state other than the localized Off enumeration, including an unknown
                    // one, counts as active.
                    string isWashOff = AcquityResources.GetICSEnumeration(Identity.Info().FilenameRoot, "tSealWashState", "SealWashStateOff_1");

                    return (isWashOnText != isWashOff);
                }
            }
            catch (Exception ex)
            {
                // A missing SealWashState element or bad XML is logged and reported as inactive.
                TraceLog.WriteException(ex);
            }

            return false;
        }

        /// <summary>
        /// Checks the running processes to see if the SM process is still running
        /// </summary>
        public static bool IsSMProcessRunning()
        {
            string processName = Identity.Info().GetCustomString("SMProcessName");

            // The name is matched without the ".exe" extension, as GetProcessesByName requires;
            // any number of matches counts as running.
            Process[] processes = Process.GetProcessesByName(processName);

            return (processes.Length != 0);
        }

        public static string HelpFile
        {
            get
            {
                IdentityInfo i = Identity.Info();
                // The trailing "::" lets a topic path inside the compiled help file be appended.
                return i.HelpSubFile + ".chm::";
            }
        }

        internal static bool IsServer171(bool orLater, string configID)
        {
            // The first call's result is cached for the process lifetime; later calls return it
            // even if orLater or configID differ.
            if (!isServer171.HasValue) isServer171 = Compat(configID).IsServer171(orLater);

            return isServer171.Value;
        }

        /// <summary>
        /// Auxiliary data for a BSM
        /// </summary>
        static private string[] auxFlowRateText = new string[MaxAuxPumps];

        public static int pumptype = 0;
    }
}
