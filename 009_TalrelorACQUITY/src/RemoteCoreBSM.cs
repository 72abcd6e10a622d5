/*
 * Wraps one remote BSM pump instrument, reached through a server library, behind the
 * remote-instrument interfaces. Initialize binds the instrument interface, subscribes to detailed
 * status events from the shared status collator and loads the configuration XML. From then on the
 * status handler keeps the cached status XML and the idle, error, exclusive, priming and injection
 * flags current. Commands go out as small XML documents: SetProperty documents built by
 * SetProperty, SetPropertyGroup and PropertyXml, or RunDiagnostic documents, while leak and health
 * tests go through the diagnostic interface when it exists. Read-only properties parse the cached
 * status or configuration XML on demand, and several cache their first answer for the object's
 * lifetime.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml;
using INSTRUMENTIFCLib;
using System.Threading;
using Microsoft.Win32;

using Talrelor.ACQUITY.Remote;


namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Holds the state of one instrument identified by bsmID; serverLib starts null and has to be
    /// assigned before Initialize runs, because Initialize reads serverLib.IInstr.
    /// </summary>
    public class RemoteCoreBSM : RemoteCommon, IRemoteBSM
    {
        #region  Data Members

        /// <summary>
        /// Cached answer of IsIClass: it stays Uninitialzied until that property first reads the
        /// Is18K element of the configuration, then holds IClass or Classic for the object's
        /// lifetime.
        /// </summary>
        protected enum BsmClass
        {
            Uninitialzied,
            IClass,
            Classic
        }

        /// <summary>
        /// Cached answer of IsNanoPump; while it is Uninitialized the status handler leaves the
        /// FlowUnits element of each status as it arrived.
        /// </summary>
        protected enum BsmType
        {
            Uninitialized = 0,
            Normal,
            Nano,
        }

        /// <summary>
        /// Instrument identifier; Name, PumpName and the Is... prefix checks use it whole, while
        /// InstrumentType and SerialNumber split it at its first '#'.
        /// </summary>
        protected string bsmID;
        protected IServerLib serverLib = null;
        protected INSTRUMENTIFCLib.IInstrument iInstr = null;
        /// <summary>
        /// Latest status XML; filled by each status event, or lazily by the PumpStatusXml getter
        /// while still null.
        /// </summary>
        protected string pumpStatusXml;
        /// <summary>
        /// Raw state string from the last status event; IsOnLine tests it, and it is null until the
        /// first event.
        /// </summary>
        protected string pumpIcsStatus;
        /// <summary>
        /// Tri-state cache for PumpHasNoHardware: -1 not yet read, 0 no hardware, 1 hardware
        /// present.
        /// </summary>
        protected int pumpHardware = -1;
        protected string productName;

        /// <summary>
        /// Role fields are set by ApplyRole; RoleID is also written as the role attribute of every
        /// SetPropertyGroup document.
        /// </summary>
        protected string roleRoot = "BSM";
        protected string roleID = "";
        protected string roleName = "";
        protected int roleIndex = 0;
        protected int roleCount = 0;

        protected int rank = 0;

        /// <summary>
        /// Captured once at construction; supplies the resource file root used to look up the
        /// instrument's enumeration text.
        /// </summary>
        protected IdentityInfo identityInfo = Identity.Info();

        /// <summary>
        /// Updated from the IsExclusive element of each status event.
        /// </summary>
        protected bool isExclusive = false;
        /// <summary>
        /// Set once the instrument is bound and subscribed; Initialize does nothing further while
        /// it is true.
        /// </summary>
        protected bool isBSMInitialized = false;

        protected BsmType bsmType = BsmType.Uninitialized;
        protected BsmClass bsmClass = BsmClass.Uninitialzied;
        /// <summary>
        /// True only while the status State is the running value and Function is the injecting
        /// value.
        /// </summary>
        protected bool isInjectionRunning = false;

        // The following have been added to be able to accommodate an uninitialized BSM
        // Until and unless the above datamember called bsmInitialized becomes false
        protected bool isIdle = true;
        protected bool isError = false;
        protected bool isInitializing = false;
        protected bool isPriming = false;
        /// <summary>
        /// The instrument's text for each leak detector state and config value, looked up once in
        /// Initialize and compared against status elements by State and Config; they stay null
        /// until then, so no status text matches them.
        /// </summary>
        protected string leakDetectorLeak;
        protected string leakDetectorNoLeak;
        protected string leakDetectorNotPresent;
        protected string leakDetectorHWNotSupported;
        protected string leakDetectorDisabled;
        protected string leakDetectorEnabled;
        /// <summary>
        /// Last value written through IsPrimaryFlow; starts true and is not read back from the
        /// instrument.
        /// </summary>
        protected bool isPrimaryFlow = true;

        /// <summary>
        /// Configuration XML after Decompress; an empty value makes PumpConfig fetch it again.
        /// </summary>
        private string cachedConfigXml = string.Empty;
        /// <summary>
        /// Parsed form of cachedConfigXml; SerialNumber, SoftwareVersion, IsNanoPump and IsIClass
        /// read its root element, which is null until a load succeeds.
        /// </summary>
        private XmlDocument configXmlDoc = new XmlDocument();

        #endregion

        #region Construction

        protected RemoteCoreBSM()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Binds the instrument and loads its configuration, trying up to MaxRetries times. A pass
        /// that succeeds, or that finds bsmID empty or the BSM already initialized, returns at
        /// once. retryCount rises only in the catch; each failure is logged and followed by a 100
        /// ms pause except the last, and after ten failures the loop ends without throwing.
        /// </summary>
        protected void Initialize(object temp, string id)
        {
            bsmID = id;

            const int MaxRetries = 10;

            // Try to create the server instrument up to 10 times.

            for (int retryCount = 0; retryCount < MaxRetries; )
            {
                try
                {
                    if (bsmID != "" && !isBSMInitialized)
                    {
                        // serverLib must already be set here; when it is null this line throws and
                        // the attempt counts as a failure.
                        iInstr = serverLib.IInstr;

                        iInstr.Identify(bsmID, -1);
                        
                        // Registers the instrument with the shared collator and routes its
                        // detailed status events to bsmServer_OnStatusDetail, which keeps the
                        // status fields current from then on.
                        ChannelBuffer    _bsmServer = Talrelor.ACQUITY.StatusCollator.TheCollator.AddInstrument( bsmID ) ;
                        _bsmServer.DetailedStatusArrived += new ChannelBuffer.DetailedStatusEventHandler( bsmServer_OnStatusDetail ) ;
                        isBSMInitialized = true;

                        string fileNameRoot = identityInfo.FilenameRoot;

                        // Each string is the instrument's XML text for one enumeration member, so
                        // State and Config can compare status element text with them directly.
                        leakDetectorLeak            = AcquityResources.GetICSEnumeration( fileNameRoot , "tLeakDetectorState" , "LeakDetectorState_1" ) ;
                        leakDetectorNoLeak          = AcquityResources.GetICSEnumeration( fileNameRoot , "tLeakDetectorState" , "LeakDetectorState_2" ) ;
                        leakDetectorNotPresent      = AcquityResources.GetICSEnumeration( fileNameRoot , "tLeakDetectorState" , "LeakDetectorState_3" ) ;
                        leakDetectorHWNotSupported  = AcquityResources.GetICSEnumeration( fileNameRoot , "tLeakDetectorState" , "LeakDetectorState_4" ) ;

                        leakDetectorDisabled        = AcquityResources.GetICSEnumeration( fileNameRoot , "tLeakDetectorConfig" , "LeakDetectorConfig_1" ) ;
                        leakDetectorEnabled         = AcquityResources.GetICSEnumeration( fileNameRoot , "tLeakDetectorConfig" , "LeakDetectorConfig_2" ) ;

                        // Loads the configuration before returning; an exception here lands in the
                        // catch below like any other.
                        GetBsmConfigAndLoadXml();
                    }
                }
                catch (Exception e)
                {
                    // Pauses only between attempts; the tenth failure is logged and then ends the
                    // loop.
                    if (++retryCount < MaxRetries) System.Threading.Thread.Sleep(100);
                    TraceLog.WriteException(e, "RemoteBSM CTOR");
                    continue;
                }

                return;
            }
        }
        
        /// <summary>
        /// .NET Remoting treats a null lease as infinite, so this remote object is not released by
        /// lease expiry.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }


        /// <summary>
        /// granted stays 0 when no instrument is bound; otherwise the instrument decides, with the
        /// request made under the Console name.
        /// </summary>
        public void RequestExclusive(out sbyte granted)
        {
            granted = 0;
            if (iInstr != null)
                iInstr.RequestExclusive("Console", out granted);
        }

        public void ReleaseExclusive()
        {
            if (iInstr != null)
                iInstr.ReleaseExclusive();
        }

        /// <summary>
        /// Returns an empty string if the call fails, including when serverLib is not set; the
        /// exception is only logged.
        /// </summary>
        public string GetContext()
        {
            string context = string.Empty;

            try
            {
                serverLib.IInstr3.GetContext(out context);
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "RemoteBSM.GetContext");
            }

            return context;
        }

        public void UpdateStatus()
        {

        }

        #endregion

        #region IRemoteBSM Members

        [Category("Data")]
        [Description("The name of the instrument SimConnect is controlling.")]
        [ReadOnly(true)]
        public string PumpName
        {
            get { return bsmID; }
        }

        #endregion

        #region IRemoteCommon members
        [Category("Data")]
        [Description("The name of the instrument SimConnect is controlling.")]
        [ReadOnly(true)]
        public string Name
        {
            get { return bsmID; }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public string RoleID
        {
            get { return roleID; }
            set { roleID = value; }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public string RoleName
        {
            get { return roleName; }
            set { roleName = value; }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public string RoleRoot
        {
            get { return roleRoot; }
            set { roleRoot = value; }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public int RoleIndex
        {
            get { return roleIndex; }
            set { roleIndex = value; }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public int RoleCount
        {
            get { return roleCount; }
            set { roleCount = value;}
        }


        /// <summary>
        /// The prefix tests on Name are case-sensitive and return false for a null or empty name.
        /// </summary>
        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public bool IsASM
        {
            get { return string.IsNullOrEmpty(Name) ? false : Name.StartsWith("ACQ-ASM"); }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public bool IsBSM
        {
            get { return string.IsNullOrEmpty(Name) ? false : Name.StartsWith("ACQ-BSM"); }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public bool IsSFBSM
        {
            get { return string.IsNullOrEmpty(Name) ? false : Name.StartsWith("ACQ-sfBSM"); }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public bool IsCCBSM
        {
            get { return string.IsNullOrEmpty(Name) ? false : Name.StartsWith("ACQ-ccBSM"); }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public bool IsSFC
        {
            get { return string.IsNullOrEmpty(Name) ? false : (IsCCBSM || IsSFBSM); }
        }


        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public bool IsNanoBSM
        {
            get { return string.IsNullOrEmpty(Name) ? false : Name.StartsWith("ACQ-nBSM"); }
        }

        #endregion

        #region IRemoteBSM members

        /// <summary>
        /// Sets the role fields from the name prefix and a one-based roleNumber. ASM names ignore
        /// roleNumber and get root and ID ASM with index 0. BSM, nano, cc and sf names pick a root
        /// (CCBSM, SFBSM, otherwise BSM); roleNumber 0 or 1 gives index 0 and ID equal to the root,
        /// and a larger n gives index n-1 and ID root-n, so 3 on a ccBSM name yields index 2 and
        /// CCBSM-3. Names matching no prefix leave the fields unchanged.
        /// </summary>
        public void ApplyRole(int roleNumber)
        {
            if (IsASM)
            {
                RoleRoot = "ASM";
                RoleIndex = 0;
                RoleID = RoleRoot;
            }
            else if (IsBSM || IsNanoBSM || IsSFC)
            {
                if (IsCCBSM)
                {
                    RoleRoot = "CCBSM";
                }
                else if (IsSFBSM)
                {
                    RoleRoot = "SFBSM";
                }
                else
                    RoleRoot = "BSM";


                if (roleNumber <= 1)
                {
                    RoleIndex = 0;
                    RoleID = RoleRoot;
                }
                else
                {
                    RoleIndex = roleNumber - 1;
                    RoleID = string.Format("{0}-{1}", RoleRoot, roleNumber);
                }
            }
        }

        /// <summary>
        /// Overwrites only RoleID; root and index keep their previous values.
        /// </summary>
        public void ApplyRole(string roleString)
        {
            RoleID = roleString;
        }

        [Category("Data")]
        [Description("This is an abstraction of Name, which exists in terms of IP:Port. The instrument type would be part of what Name represents.")]
        [ReadOnly(true)]
        public string InstrumentType
        {
            // Text before the first '#' in bsmID, so ACQ-BSM#1234 gives ACQ-BSM; null when there
            // is no '#' or it is the first character.
            get
            {
                int index = bsmID.IndexOf('#');
                if (index > 0)
                    return bsmID.Substring(0, index);
                else
                    return null;
            }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public string SerialNumber
        {
            // Prefers the SerialNumber element of the configuration; a missing element, an
            // unloaded document or an empty value falls back to the text after the first '#' in
            // bsmID, so ACQ-BSM#1234 gives 1234, and with no '#' the result is empty.
            get
            {
                string serialNumber = "";

                try
                {
                    XmlNode root = configXmlDoc.DocumentElement;
                    serialNumber = root["SerialNumber"].InnerText;
                }
                catch (Exception e)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SerialNumber");
                }

                if (serialNumber.Length == 0)
                {
                    int index = bsmID.IndexOf('#');
                    if (index > 0)
                        serialNumber = bsmID.Substring(index + 1);
                }

                return serialNumber;
            }
        }

        [Category("Data")]
        [Description("")]
        [ReadOnly(true)]
        public string SoftwareVersion
        {
            // Reads FirmwareVersion from the configuration; returns an empty string, after
            // logging, when the document or the element is missing.
            get
            {
                string softwareVersion = "";
                try
                {
                    XmlNode root = configXmlDoc.DocumentElement;
                    softwareVersion = root["FirmwareVersion"].InnerText;
                }
                catch (Exception e)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SoftwareVersion");
                }

                return softwareVersion;
            }
        }

        [Category("Data")]
        [Description("For internal use by Simconnect.")]
        [ReadOnly(true)]
        public int Rank
        {
            get { return rank; }
            set { rank = value; }
        }
        

        #endregion

        #region Protected Methods

        /// <summary>
        /// Unpacks a string whose UTF-16 code units each carry two single-byte characters. The
        /// string is encoded as little-endian UTF-16, two bytes per code unit, and those bytes are
        /// decoded as ASCII, so one char 0x6261 becomes bytes 0x61 0x62 and the text ab. The result
        /// is twice the input length and bytes above 0x7F decode as '?'. Null or empty input
        /// returns an empty string, and failures are logged rather than thrown.
        /// </summary>
        private string Decompress(string compressedString)
        {
            string decompressedString = "";

            if (string.IsNullOrEmpty(compressedString)) return decompressedString;

            try
            {
                int expectedCount = compressedString.Length * 2;
                Encoding encodingUnicode = Encoding.Unicode;
                byte[] bytes = encodingUnicode.GetBytes(compressedString);

                Exception countMisMatchException = new Exception("Byte count mismatch");

                if (bytes.Length != expectedCount)
                    throw countMisMatchException;

                ASCIIEncoding encodingAscii = new ASCIIEncoding();
                decompressedString = encodingAscii.GetString(bytes, 0, bytes.Length);
                if (decompressedString.Length != expectedCount)
                    throw countMisMatchException;
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "Decompress()");
            }

            return decompressedString;
        }

        /// <summary>
        /// Fetches configuration XML, through IConsoleSupport's detailed call when the instrument
        /// offers it and through plain GetConfiguration otherwise, unpacks it and reparses
        /// configXmlDoc. An empty result empties the cache but keeps the previously parsed
        /// document, and malformed XML throws to the caller after the cache has already been
        /// replaced.
        /// </summary>
        private void GetBsmConfigAndLoadXml()
        {
            string configurationXml = "";

            IConsoleSupport     consoleSupportIf = iInstr as IConsoleSupport ;
            if ( consoleSupportIf != null )
                consoleSupportIf.GetConfigurationDetail( out configurationXml ) ;
            else
                iInstr.GetConfiguration( out configurationXml );


            cachedConfigXml = Decompress(configurationXml);

            if (!string.IsNullOrEmpty(cachedConfigXml))
            {
                configXmlDoc.LoadXml(cachedConfigXml);
            }
        }

        #endregion

        #region Private Methods

        #region IRemoteCommon Members

        /// <summary>
        /// Returns the cached configuration, refetching whenever the cache is empty; unlike the
        /// other readers it does not catch, so a failed fetch propagates to the caller.
        /// </summary>
        public string PumpConfig
        {
            get
            {
                if (string.IsNullOrEmpty(cachedConfigXml))
                {
                    GetBsmConfigAndLoadXml();
                }

                return cachedConfigXml;
            }
        }

        #endregion

        #endregion

        #region IRemotePumpBase Members

        /// <summary>
        /// Sends flow, both compositions and both solvent selections as one SetFlow property group
        /// tagged with RoleID; flow is formatted to three decimals, and any failure, including an
        /// unset serverLib, is only logged.
        /// </summary>
        public virtual void SetFlow(float flowRate, float compositionA, float compositionB, Solvents solventA, Solvents solventB)
        {
            try
            {
                SetPropertyGroup("SetFlow", new Property[] { new Property("flow", flowRate, 3), 
                                                                        new Property("compositionA", compositionA),
                                                                        new Property("compositionB", compositionB),
                                                                        new Property("solventA", (int)solventA),
                                                                        new Property("solventB", (int)solventB) 
                                                                       });
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetFlow");
            }
        }

        /// <summary>
        /// The int overload writes the bare number, and the float overload writes three decimals in
        /// the invariant culture.
        /// </summary>
        string PropertyXml(string name, int value)
        {
            return string.Format("<SetProperty><Property name=\"{0}\">{1}</Property></SetProperty>", name, value);
        }

        string PropertyXml(string name, float value)
        {
            return string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "<SetProperty><Property name=\"{0}\">{1:F3}</Property></SetProperty>", name, value);
        }

        /// <summary>
        /// Writes the vent valve enum as its integer value through the single-property XML.
        /// </summary>
        public void SetVentValvePosition(ServerLibEnum.VHPVentValveState position)
        {
            try
            {
                this.serverLib.IInstr3.SetProperty(this.PropertyXml("ventValvePosition", (int)position));
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetVentValvePosition");
            }
        }

        /// <summary>
        /// Returns false only when the stop call throws; this is the normal instrument stop,
        /// whereas AbortPump uses the abort stop type.
        /// </summary>
        public bool StopPump()
        {
            bool bSuccessful = true;
            try
            {
                this.iInstr.Stop(_InstrStopType._InstrumentStop_InstrumentStop);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.StopPump");
                bSuccessful = false;
            }
            return bSuccessful;
        }

        /// <summary>
        /// Runs the PrimePump diagnostic with duration at two decimals in the invariant culture and
        /// the solvents as integers; only an exception is acted on, and it is logged.
        /// </summary>
        public void PrimePump(float duration, Solvents solventA, Solvents solventB)
        {
            try
            {
                string xml = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "<RunDiagnostic name=\"PrimePump\"><Parameter name=\"duration\">{0:F2}</Parameter><Parameter name=\"solventA\">{1}</Parameter><Parameter name=\"solventB\">{2}</Parameter></RunDiagnostic>", duration, (int)solventA, (int)solventB);
                sbyte status;
                this.serverLib.IInstr3.RunDiagnostics(xml, out status);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.PrimePump");
            }
        }

        /// <summary>
        /// Maps the caller's pump enum onto ServerLibEnum, where any value other than pump B
        /// becomes pump A, then delegates to PerformStaticDecayTest2.
        /// </summary>
        public bool PerformStaticDecayTest(float accumulatorTestPressure, float primaryTestPressure, AcquityBSMServerLib.VHPRmtCmdPumpEnum pump)
        {
            ServerLibEnum.VHPRmtCmdPumpEnum whichPump;
            if (pump == AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpB)
                whichPump = ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB;
            else
                whichPump = ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpA;

            return PerformStaticDecayTest2(accumulatorTestPressure, primaryTestPressure, whichPump);
        }

        /// <summary>
        /// Starts the static decay test on the diagnostic interface; returns true without sending
        /// anything when IDiag is null, and false only if the call throws.
        /// </summary>
        public bool PerformStaticDecayTest2(float accumulatorTestPressure, float primaryTestPressure, ServerLibEnum.VHPRmtCmdPumpEnum pump)
        {
            bool bSuccessful = true;

            try
            {
                if (this.serverLib.IDiag != null)
                {
                    this.serverLib.IDiag.PerformStaticDecayTest(accumulatorTestPressure, primaryTestPressure, (int)pump);
                }
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.LeakTest");
                bSuccessful = false;
            }

            return bSuccessful;
        }

        /// <summary>
        /// resultsXml is empty when IDiag is null, holds the instrument's report on success, and is
        /// null together with a false return on failure, so callers can tell the three cases apart.
        /// </summary>
        public bool GetStaticDecayTestResults(out string resultsXml)
        {
            bool bSuccessful = true;
            resultsXml = "";

            try
            {
                if (this.serverLib.IDiag != null)
                    this.serverLib.IDiag.GetStaticDecayTestResults(out resultsXml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.GetLeakTestResults");
                resultsXml = null;
                bSuccessful = false;
            }
            return bSuccessful;
        }

        /// <summary>
        /// Same pump mapping as PerformStaticDecayTest before delegating to the ServerLibEnum form.
        /// </summary>
        public bool PerformDynamicLeakTest(AcquityBSMServerLib.VHPRmtCmdPumpEnum pump, float accumulatorTestPressure, float primaryTestPressure, bool oneHeadTest, bool systemTest, float testTimeMinutes)
        {
            ServerLibEnum.VHPRmtCmdPumpEnum whichPump;
            if (pump == AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpB)
                whichPump = ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB;
            else
                whichPump = ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpA;

            return PerformDynamicLeakTest2(whichPump, accumulatorTestPressure, primaryTestPressure, oneHeadTest, systemTest, testTimeMinutes);
        }

        public bool PerformDynamicLeakTest2(ServerLibEnum.VHPRmtCmdPumpEnum pump, float accumulatorTestPressure, float primaryTestPressure, bool oneHeadTest, bool systemTest, float testTimeMinutes)
        {
            bool bSuccessful = true;

            try
            {
                if (this.serverLib.IDiag != null)
                {
                    // The two flags reach the diagnostic interface as sbyte 1 or 0.
                    this.serverLib.IDiag.PerformDynamicLeakTest((int)pump, accumulatorTestPressure, primaryTestPressure, Convert.ToSByte(oneHeadTest), Convert.ToSByte(systemTest), testTimeMinutes);
                }
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.LeakTest");
                bSuccessful = false;
            }

            return bSuccessful;
        }


        public bool GetDynamicLeakTestResults(out string resultsXml)
        {
            bool bSuccessful = true;
            resultsXml = "";

            try
            {
                if (this.serverLib.IDiag != null)
                    this.serverLib.IDiag.GetDynamicLeakTestResults(out resultsXml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.GetLeakTestResults");
                resultsXml = null;
                bSuccessful = false;
            }
            return bSuccessful;
        }


        /// <summary>
        /// A missing IDiag and a failing call both report no support; any nonzero sbyte counts as
        /// supported.
        /// </summary>
        public bool SupportsSystemLeakTest()
        {
            bool bSupports = false;

            try
            {
                if (this.serverLib.IDiag != null)
                {
                    sbyte supports = 0;
                    this.serverLib.IDiag.SupportsSystemLeakTest(out supports);

                    bSupports = Convert.ToBoolean(supports);
                }
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SupportsSystemLeakTest");
                bSupports = false;
            }

            return bSupports;
        }

        /// <summary>
        /// Endpoints other than Column and ColumnThruSmNeedle become VentValve.
        /// </summary>
        public bool PerformLeakTest(AcquityBSMServerLib.VHPRmtCmdPumpEnum whichPump, float accTargetPressure, float primeMinutes, AcquityBSMServerLib.VHPNewLeakTestEndPoints endPoint, float testRetriesMax)
        {
            // Pump B maps to pump B and every other value to pump A, as in the other test
            // wrappers.
            ServerLibEnum.VHPRmtCmdPumpEnum pump;
            if (whichPump == AcquityBSMServerLib.VHPRmtCmdPumpEnum.VHPPumpB)
                pump = ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB;
            else
                pump = ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpA;

            // Convert endpoint
            ServerLibEnum.VHPNewLeakTestEndPoints endPointEnum = ServerLibEnum.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_VentValve;
            if (endPoint == AcquityBSMServerLib.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_Column)
                endPointEnum = ServerLibEnum.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_Column;
            else if (endPoint == AcquityBSMServerLib.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_ColumnThruSmNeedle)
                endPointEnum = ServerLibEnum.VHPNewLeakTestEndPoints.VHPNewLeakTestEndPoint_ColumnThruSmNeedle;            


            return PerformLeakTest2(pump, accTargetPressure, primeMinutes, endPointEnum, testRetriesMax);
        }

        /// <summary>
        /// Passes pump and endpoint to IDiag as integers; as with the other IDiag wrappers, a null
        /// interface returns true and a thrown call returns false.
        /// </summary>
        public bool PerformLeakTest2(ServerLibEnum.VHPRmtCmdPumpEnum whichPump, float accTargetPressure, 
                                    float primeMinutes, ServerLibEnum.VHPNewLeakTestEndPoints endPoint, 
                                    float testRetriesMax)
        {
            bool bSuccessful = true;

            try
            {
                if (this.serverLib.IDiag != null)
                {
                    this.serverLib.IDiag.PerformLeakTest((int)whichPump, accTargetPressure, primeMinutes, (int)endPoint, testRetriesMax);
                }
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.PerformLeakTest");
                bSuccessful = false;
            }

            return bSuccessful;
        }

        public bool GetLeakTestResults(out string resultsXml)
        {
            bool bSuccessful = true;
            resultsXml = "";

            try
            {
                if (this.serverLib.IDiag != null)
                    this.serverLib.IDiag.GetLeakTestResults(out resultsXml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.GetLeakTestResults");
                resultsXml = null;
                bSuccessful = false;
            }
            return bSuccessful;
        }

        public bool PerformDegasserHealthCheckTest(float pumpASolvent, float pumpBSolvent, float primeDuration)
        {
            bool bSuccessful = true;

            try
            {
                if (this.serverLib.IDiag != null)
                {
                    this.serverLib.IDiag.PerformDegasserHealthCheckTest(pumpASolvent, pumpBSolvent, primeDuration);
                }
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.PerformLeakTest");
                bSuccessful = false;
            }

            return bSuccessful;
        }

        public bool GetDegasserHealthCheckTestResults(out string resultsXml)
        {
            bool bSuccessful = true;
            resultsXml = string.Empty;

            try
            {
                if (this.serverLib.IDiag != null)
                    this.serverLib.IDiag.GetDegasserHealthCheckTestResults(out resultsXml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.GetDegasserHealthCheckTestResults");
                resultsXml = null;
                bSuccessful = false;
            }

            return bSuccessful;
        }

        public bool TellSMToExitDiagnosticMode()
        {
            bool bSuccessful = true;

            try
            {
                if (this.serverLib.IDiag != null)
                {
                    this.serverLib.IDiag.TellSMToExitDiagnosticMode();
                }
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.TellSMToExitDiagnosticMode");
                bSuccessful = false;
            }

            return bSuccessful;
        }

        /// <summary>
        /// Flow ramp rate and the high-pressure limit go through IDiag rather than SetProperty, so
        /// both are skipped, still reporting true, when the diagnostic interface is absent.
        /// </summary>
        public bool SetFlowRampRate(float flowRampRate)
        {
            bool bSuccessful = true;

            try
            {
                if (this.serverLib.IDiag != null)
                    this.serverLib.IDiag.SetFlowRampRate(flowRampRate);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetFlowRampRate");
                bSuccessful = false;
            }

            return bSuccessful;
        }

        public bool SetHighPressureLimit(float highPressureLimit)
        {
            bool bSuccessful = true;

            try
            {
                if (this.serverLib.IDiag != null)
                    this.serverLib.IDiag.SetHighPressureLimit(highPressureLimit);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetHighPressureLimit");
                bSuccessful = false;
            }

            return bSuccessful;
        }

        /// <summary>
        /// Builds a SystemLeakTest RunDiagnostic with setPressure at two decimals and each pump
        /// flag written as true or false; it is sent through IInstr3, while SupportsSystemLeakTest
        /// asks IDiag, and only an exception makes it return false.
        /// </summary>
        public bool PerformSystemLeakTest(float setPressure, bool pumpAChecked, bool pumpBChecked)
        {
            bool bSuccessful = true;

            try
            {
                string xml = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "<RunDiagnostic name=\"SystemLeakTest\"><Parameter name=\"setPressure\">{0:F2}</Parameter><Parameter name=\"pumpA\">{1}</Parameter><Parameter name=\"pumpB\">{2}</Parameter></RunDiagnostic>", setPressure, pumpAChecked ? "true" : "false", pumpBChecked ? "true" : "false");
                sbyte status;
                this.serverLib.IInstr3.RunDiagnostics(xml, out status);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.PerformSystemLeakTest");
                bSuccessful = false;
            }

            return bSuccessful;
        }

        /// <summary>
        /// No culture is passed here; the only parameters are the literal words true or false.
        /// </summary>
        public bool PerformAutoZero(bool a, bool b)
        {
            bool bSuccessful = true;

            try
            {
                sbyte status;
                string xml = string.Format("<RunDiagnostic name=\"AutoZero\"><Parameter name=\"a\">{0}</Parameter><Parameter name=\"b\">{1}</Parameter></RunDiagnostic>", a ? "true" : "false", b ? "true" : "false");
                this.serverLib.IInstr3.RunDiagnostics(xml, out status);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.PrimePump");
                bSuccessful = false;
            }

            return bSuccessful;
        }

        /// <summary>
        /// Reads the AutoZero post-diagnostic report; the report name matches the RunDiagnostic
        /// name used by PerformAutoZero.
        /// </summary>
        public bool GetAutoZeroResults(out string resultsXml)
        {
            bool bSuccessful = true;
            resultsXml = "";

            try
            {
                this.serverLib.IInstr3.GetPostDiagReport("AutoZero", out resultsXml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.GetAutoZeroResults");
                resultsXml = null;
                bSuccessful = false;
            }
            return bSuccessful;
        }

        /// <summary>
        /// Sends pump, plunger and direction as integers in a MovePlunger property group; unlike
        /// SetPropertyGroup, no role attribute is added.
        /// </summary>
        public void MovePlunger(ServerLibEnum.VHPRmtCmdPumpEnum pump, ServerLibEnum.VHPRmtCmdPlungerEnum plunger, ServerLibEnum.VHPRmtCmdDirectionEnum plungerDirection)
        {
            try
            {
                string xml = string.Format("<SetProperty group=\"MovePlunger\"><Property name=\"pump\">{0}</Property><Property name=\"plunger\">{1}</Property><Property name=\"direction\">{2}</Property></SetProperty>", (int)pump, (int)plunger, (int)plungerDirection);
                this.serverLib.IInstr3.SetProperty(xml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.MovePlunger");
            }
        }

        public void EnableLeakDetector(bool enable)
        {
        }

        /// <summary>
        /// Runs the parameterless CalibrateLeakDetector diagnostic; its report is read by
        /// GetLeakDetectorCalibResults under the same name.
        /// </summary>
        public bool CalibrateLeakDetector()
        {
            bool bSuccessful = true;

            try
            {
                sbyte status;
                string xml = "<RunDiagnostic name=\"CalibrateLeakDetector\"></RunDiagnostic>";
                this.serverLib.IInstr3.RunDiagnostics(xml, out status);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.CalibrateLeakDetector");
                bSuccessful = false;
            }

            return bSuccessful;
        }

        public bool GetLeakDetectorCalibResults(out string resultsXml)
        {
            bool bSuccessful = true;
            resultsXml = "";

            try
            {
                this.serverLib.IInstr3.GetPostDiagReport("CalibrateLeakDetector", out resultsXml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.GetLeakDetectorCalibResults");
                resultsXml = null;
                bSuccessful = false;
            }
            return bSuccessful;
        }



        /// <summary>
        /// Resets the instrument, then reloads the configuration so SerialNumber and
        /// SoftwareVersion reflect the state after the reset; the cached nano and class answers are
        /// kept as they were.
        /// </summary>
        public virtual void ResetPump()
        {
            try
            {
                serverLib.IInstr3.ResetInstrument();
                GetBsmConfigAndLoadXml();

            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.ResetPump");
            }
        }

        /// <summary>
        /// ResetPump is virtual, so an override changes what this does too.
        /// </summary>
        public void ResetInstrument()
        {
            ResetPump();
        }

        /// <summary>
        /// Uses the abort stop type instead of the normal stop; an unbound iInstr is caught and
        /// logged.
        /// </summary>
        public void AbortPump()
        {
            try
            {
                iInstr.Stop(_InstrStopType._InstrumentStop_Abort);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.AbortPump");
            }
        }

        /// <summary>
        /// Both liter values go through the float PropertyXml overload, so 12.5 is written as
        /// 12.500.
        /// </summary>
        public void SetLitersPumpedThreshold(float threshold)
        {
            try
            {
                serverLib.IInstr3.SetProperty(PropertyXml("litersPumpedThreshold", threshold));
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetLitersPumpedThreshold");
            }
        }

        public void SetLitersPumped(float liters)
        {
            try
            {
                serverLib.IInstr3.SetProperty(PropertyXml("litersPumped", liters));
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetLitersPumped");
            }
        }

        public void SetSolventVolume(int id, float value)
        {
            try
            {
                // The value uses the invariant culture's default formatting, as SetProperty's
                // formatting does.
                string xml = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "<SetProperty group=\"SetSolventVolume\"><Property name=\"id\">{0}</Property><Property name=\"value\">{1}</Property></SetProperty>", id, value);
                serverLib.IInstr3.SetProperty(xml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetSolventVolume");
            }
        }

        /// <summary>
        /// Same document shape as SetSolventVolume under the SetSolventThreshold group; id is
        /// written as a plain integer.
        /// </summary>
        public void SetSolventThreshold(int id, float value)
        {
            try
            {
                string xml = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "<SetProperty group=\"SetSolventThreshold\"><Property name=\"id\">{0}</Property><Property name=\"value\">{1}</Property></SetProperty>", id, value);
                serverLib.IInstr3.SetProperty(xml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetSolventThreshold");
            }
        }

        public void SetSolventVolumeCapacity(int id, float value)
        {
            try
            {
                string xml = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "<SetProperty group=\"SetSolventVolumeCapacity\"><Property name=\"id\">{0}</Property><Property name=\"value\">{1}</Property></SetProperty>", id, value);
                serverLib.IInstr3.SetProperty(xml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetSolventVolumeCapacity");
            }
        }

        /// <summary>
        /// Asks the instrument for status only while the cache is null; after the first status
        /// event or fetch, the cached text is returned and the event handler keeps it current.
        /// </summary>
        public string PumpStatusXml
        {
            get
            {
                try
                {
                    if (pumpStatusXml == null)
                    {
                        sbyte isConsoleExclusive;
                        _InstrStatus icsStatus = _InstrStatus._InstrStatus_AVAILABLE;
                        iInstr.GetStatusDetail(out icsStatus, out isConsoleExclusive, out pumpStatusXml);
                    }
                }
                catch (Exception e)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.GetStatusDetail");
                }

                return pumpStatusXml;
            }
            set
            {
                pumpStatusXml = value;
            }
        }

        public string PumpIcsStatus
        {
            get
            {
                return pumpIcsStatus;
            }
            set
            {
                pumpIcsStatus = value;
            }
        }

        /// <summary>
        /// Read-only alias of PumpIcsStatus.
        /// </summary>
        public string IcsStatus
        {
            get
            {
                return pumpIcsStatus;
            }
        }

        /// <summary>
        /// Decides once whether the pump is nano from the configuration's Scale element, which must
        /// read exactly ScaleNano_1; a missing element gives Normal, and any exception, such as
        /// reading before a configuration is loaded, also caches Normal for the life of the object.
        /// </summary>
        public bool IsNanoPump
        {
            get
            {
                if (bsmType == BsmType.Uninitialized)
                {
                    try
                    {
                        XmlNode root = configXmlDoc.DocumentElement;

                        if ((root["Scale"] != null) && (root["Scale"].InnerText == "ScaleNano_1"))
                            bsmType = BsmType.Nano;
                        else
                            bsmType = BsmType.Normal;
                    }
                    catch (Exception e)
                    {
                        bsmType = BsmType.Normal;
                        TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.IsNanoPump");
                    }
                }

                return (bsmType == BsmType.Nano);
            }
        }

        /// <summary>
        /// Decides once from the Is18K element, compared case-insensitively with true; a missing
        /// element or an unloaded configuration throws and caches Classic.
        /// </summary>
        public bool IsIClass
        {
            get
            {
                if (bsmClass == BsmClass.Uninitialzied)
                {
                    try
                    {
                        XmlNode root = configXmlDoc.DocumentElement;

                        if (root["Is18K"].InnerText.ToLower() == "true")
                            bsmClass = BsmClass.IClass;
                        else
                            bsmClass = BsmClass.Classic;
                    }
                    catch (Exception e)
                    {
                        bsmClass = BsmClass.Classic;
                        TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.IsIClass");
                    }
                }

                return (bsmClass == BsmClass.IClass);
            }
        }

        public bool IsPumpPriming
        {
            get { return isPriming; }
        }

        public bool IsInitializing
        {
            get { return isInitializing; }
        }

        public void SetSealWash(bool bOn)
        {
            try
            {
                ServerLibEnum.VHPSealWashState state;
                // "Off" ends the prime and leaves the seal wash on, not stopped.
                if (bOn)
                    state = ServerLibEnum.VHPSealWashState.VHPSealWashPriming;
                else
                    state = ServerLibEnum.VHPSealWashState.VHPSealWashOn;

                this.serverLib.IInstr3.SetProperty(this.PropertyXml("sealWashPumpState", (int)state));
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetSealWash");
            }
        }

        /// <summary>
        /// Maps only the three switch event types to their property names and returns silently for
        /// any other event; bOn is written as 1 or 0.
        /// </summary>
        public void SetSwitchState(ServerLibEnum.VHPEventType sw, bool bOn)
        {
            try
            {
                string type = null;

                switch (sw)
                {
                    case ServerLibEnum.VHPEventType.VHPSwitch3Event:
                        type = "switch3State";
                        break;

                    case ServerLibEnum.VHPEventType.VHPSwitch2Event:
                        type = "switch2State";
                        break;

                    case ServerLibEnum.VHPEventType.VHPSwitch1Event:
                        type = "switch1State";
                        break;
                    default:
                        return;
                }

                this.serverLib.IInstr3.SetProperty(this.PropertyXml(type, bOn ? 1 : 0));
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetVentValvePosition");
            }

        }

        /// <summary>
        /// On failure resultsXml is null and the return is false; GetDiagnosticXmlData returns this
        /// same data.
        /// </summary>
        public bool GetDiagnosticData(out string resultsXml)
        {
            bool bSuccessful = true;
            resultsXml = "";

            try
            {
                this.serverLib.IInstr3.GetDiagnosticData(out resultsXml);
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.GetDiagnosticData");
                resultsXml = null;
                bSuccessful = false;
            }
            return bSuccessful;
        }

        public bool GetDiagnosticXmlData(out string resultsXml)
        {
            return GetDiagnosticData(out resultsXml);
        }

        public bool SetSerialNumber(string serialNumber)
        {
            // Don't know if the pump was off or on.  Regardless, simply will rewrite the serialnumber into eeprom

            try
            {
                // Reloads the configuration so SerialNumber reads the new value; the method
                // returns true even when either step throws.
                this.serverLib.IInstr3.SetSerialNumber(serialNumber);
                GetBsmConfigAndLoadXml();
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.SetSerialNumber");
            }

            return true;
        }

        /// <summary>
        /// seconds is handed straight to the instrument's VisualID call.
        /// </summary>
        public void VisualID(int seconds)
        {
            try
            {
                this.serverLib.IInstr3.VisualID(seconds);  
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.VisualID");
            }
        }
        #endregion


        #region RemoteInstrument Implementation
        /// <summary>
        /// False until the first status event supplies a state, and false while that state is
        /// InstrStatus_NOTFOUND.
        /// </summary>
        public bool IsOnLine
        {
            get { return (pumpIcsStatus != null) && (pumpIcsStatus != "InstrStatus_NOTFOUND"); }
        }

        public bool IsExclusive
        {
            get { return isExclusive; }
        }

        /// <summary>
        /// Available means online, not held exclusively and not initializing; the idle and error
        /// flags play no part.
        /// </summary>
        public bool IsAvailable
        {
            get { return IsOnLine && !isExclusive && !isInitializing; }
        }

        public bool IsIdle 
        {
            get { return isIdle; }
        }
        public bool IsError
        {
            get { return isError; }
        }

        public string StatusXml
        {
            get { return PumpStatusXml; }
        }

        public string ConfigurationXml
        {
            get { return PumpConfig; }
        }

        // BSM is always console
        public SystemRole Role
        {
            get { return SystemRole.Console; }
        }


        public bool IsInjectionRunning
        {
            get
            {
                return isInjectionRunning;
            }
        }

        /// <summary>
        /// Parses commandXml and dispatches on the root element name. StopPump returns StopPump's
        /// result, SysPrep and Startup return true once their diagnostic is sent or skipped,
        /// IsNanoPump returns that property, and any other name, a null command, malformed XML or a
        /// failing step returns false.
        /// </summary>
        public virtual bool DoCommand(string commandXml)
        {
            bool bSuccessful = false;

            try
            {
                if (commandXml != null)
                {
                    string pumpCommand;

                    XmlDocument commandDoc = new XmlDocument();
                    // External resources referenced by the command XML are not fetched.
                    commandDoc.XmlResolver = null;
                    commandDoc.LoadXml(commandXml);

                    XmlNode commandNode = commandDoc.DocumentElement;

                    switch (commandNode.Name)
                    {
                        case "StopPump":
                            bSuccessful = this.StopPump();
                            break;

                        case "SysPrep":
                            // The solvents value selects which lines use their current solvent: 1
                            // gives A only, 2 B only, 3 both, anything else neither; the second
                            // selections are 0, seal wash priming is on and prime time is 0.0.
                            int firstSolvent = System.Convert.ToInt16(commandNode[SysPrepSettings.SolventsName].InnerText);
                            ServerLibEnum.VHPSolventSelected firstA = (firstSolvent == 1 || firstSolvent == 3) ? ServerLibEnum.VHPSolventSelected.VHPSolventCurrent : ServerLibEnum.VHPSolventSelected.VHPSolventNone;
                            ServerLibEnum.VHPSolventSelected firstB = (firstSolvent == 2 || firstSolvent == 3) ? ServerLibEnum.VHPSolventSelected.VHPSolventCurrent : ServerLibEnum.VHPSolventSelected.VHPSolventNone;
                            pumpCommand = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "<RunDiagnostic name=\"SysPrep\"><Parameter name=\"firstA\">{0}</Parameter><Parameter name=\"firstB\">{1}</Parameter><Parameter name=\"secondA\">{2}</Parameter><Parameter name=\"secondB\">{3}</Parameter><Parameter name=\"primeSealWash\">{4}</Parameter><Parameter name=\"primeTime\">{5:F1}</Parameter></RunDiagnostic>", (int)firstA, (int)firstB, 0, 0, "true", 0.0f);
                            sbyte status;
                            this.serverLib.IInstr3.RunDiagnostics(pumpCommand, out status);
                            bSuccessful = true;
                            break;

                        case "Startup":
                            int finalA = System.Convert.ToInt32(commandNode["FinalSolventA"].InnerText);
                            int finalB = System.Convert.ToInt32(commandNode["FinalSolventB"].InnerText);
                            // Each line ends on its final solvent and first primes the other one:
                            // FinalSolventA 2 gives firstA solvent 1 and secondA solvent 2, while
                            // any other value gives firstA solvent 2 and secondA solvent 1.
                            ServerLibEnum.VHPSolventSelected secondA = (finalA == 2) ? ServerLibEnum.VHPSolventSelected.VHPSolvent2 : ServerLibEnum.VHPSolventSelected.VHPSolvent1;
                            ServerLibEnum.VHPSolventSelected secondB = (finalB == 2) ? ServerLibEnum.VHPSolventSelected.VHPSolvent2 : ServerLibEnum.VHPSolventSelected.VHPSolvent1;
                            ServerLibEnum.VHPSolventSelected startupFirstA = (finalA == 2) ? ServerLibEnum.VHPSolventSelected.VHPSolvent1 : ServerLibEnum.VHPSolventSelected.VHPSolvent2;
                            ServerLibEnum.VHPSolventSelected startupFirstB = (finalB == 2) ? ServerLibEnum.VHPSolventSelected.VHPSolvent1 : ServerLibEnum.VHPSolventSelected.VHPSolvent2;

                            XmlNode node = null;
                            // The // paths search the whole command document; any present element
                            // whose text is not exactly false counts as true, so False or 1 both
                            // enable the step.
                            node = commandNode.SelectSingleNode("//PrimeSealWash");
                            bool bPrimeSealWash = (node != null) && !node.InnerText.Equals("false");
                            bool[] primeSolvents = new bool[4];
                            string[] primeLines = { "A1", "A2", "B1", "B2" };
                            for (int i = 0; i < 4; i++)
                            {
                                node = commandNode.SelectSingleNode(string.Format("//Prime{0}", primeLines[i]));
                                primeSolvents[i] = (node != null) && !node.InnerText.Equals("false");
                            }
                            // Prime time defaults to 0 and is parsed with the invariant culture,
                            // so 2.5 reads as two and a half whatever the machine's locale.
                            float primeTime = 0.0f;
                            node = commandNode.SelectSingleNode("//PrimeTime");
                            if (node != null)
                                primeTime = Convert.ToSingle(node.InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);

                            //Run the switches to the correct position to prime the non primed positions
                            CheckForNoPrime(primeSolvents[0], primeSolvents[1], ref startupFirstA);
                            CheckForNoPrime(primeSolvents[2], primeSolvents[3], ref startupFirstB);
                            // Example: FinalSolventA 2 with only PrimeA1 set keeps firstA at
                            // solvent 1 and turns secondA into none, so only A1 is primed.
                            CheckForNoPrime(primeSolvents[0], primeSolvents[1], ref secondA);
                            CheckForNoPrime(primeSolvents[2], primeSolvents[3], ref secondB);

                            // With nothing to prime and no seal wash, no diagnostic is sent, yet
                            // the command still reports success.
                            if (primeSolvents[0] || primeSolvents[1] || primeSolvents[2] || primeSolvents[3] ||
                                bPrimeSealWash)
                            {
                                pumpCommand = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "<RunDiagnostic name=\"SysPrep\"><Parameter name=\"firstA\">{0}</Parameter><Parameter name=\"firstB\">{1}</Parameter><Parameter name=\"secondA\">{2}</Parameter><Parameter name=\"secondB\">{3}</Parameter><Parameter name=\"primeSealWash\">{4}</Parameter><Parameter name=\"primeTime\">{5:F1}</Parameter></RunDiagnostic>", (int)startupFirstA, (int)startupFirstB, (int)secondA, (int)secondB, bPrimeSealWash ? "true" : "false", primeTime);
                                this.serverLib.IInstr3.RunDiagnostics(pumpCommand, out status);
                            }
                            bSuccessful = true;
                            break;

                        case "IsNanoPump":
                            bSuccessful = IsNanoPump;
                            break;

						default:
							bSuccessful = false;
							break;
					}
				}		
            }
            catch (Exception)
            {
                bSuccessful = false;
            }

            return bSuccessful;
        }

        /// <summary>
        /// Clears a selection whose line is not to be primed: solvent 1 needs prime1 and solvent 2
        /// needs prime2, while none or current selections pass through unchanged.
        /// </summary>
        private void CheckForNoPrime(bool prime1, bool prime2, ref ServerLibEnum.VHPSolventSelected selection)
        {
            if (selection == ServerLibEnum.VHPSolventSelected.VHPSolvent1 && !prime1)
                selection = ServerLibEnum.VHPSolventSelected.VHPSolventNone;
            else if (selection == ServerLibEnum.VHPSolventSelected.VHPSolvent2 && !prime2)
                selection = ServerLibEnum.VHPSolventSelected.VHPSolventNone;
        }

        /// <summary>
        /// A bare word such as Status is wrapped into &lt;Status/&gt; before parsing; every parsed
        /// name then reaches the default case, so the method returns false with resultXml empty.
        /// </summary>
        public bool DoCommand(string commandXml, out string resultXml)
        {
            bool bSuccessful = false;
            resultXml = "";

            try
            {
                if (commandXml != null && commandXml.Length > 0)
                {
                    // if the command doesn't start with a "<" add one and close it too
                    if (commandXml[0] != '<')
                        commandXml = string.Format("<{0}/>", commandXml);

                    XmlDocument commandDoc = new XmlDocument();
                    commandDoc.XmlResolver = null;
                    commandDoc.LoadXml(commandXml);

                    XmlNode commandNode = commandDoc.DocumentElement;
                    string command = commandNode.Name;

                    switch (command)
                    {
                        default:
                            bSuccessful = false;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                bSuccessful = false;
            }

            return bSuccessful;
        }

        public void ResetNVRam()
        {
            try
            {
                serverLib.IInstr3.ResetNVRam();
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteBSM.ResetNVRam");
            }
        }

        public void Depressurize()
        {
        }

        #endregion

        #region Additional Funcionality for Simulator availablility

        /// <summary>
        /// Reads the Hardware value under the per-instrument configuration key in HKLM once; 0
        /// means no hardware. It reports false when no instrument is bound, and pumpHardware is set
        /// to 1 before reading, so a missing key, a missing value or any error caches hardware
        /// present.
        /// </summary>
        bool PumpHasNoHardware
        {
            get
            {
                if (iInstr == null)
                    return false;

                if (pumpHardware == -1)
                {
                    pumpHardware = 1;

                    try
                    {
                        // The key path joins the instrument type from a fresh Identity.Info call
                        // with bsmID.
                        string subkey = string.Format("Software\\Talrelor\\Instruments\\{0}\\Configurations\\{1}", Identity.Info().InstrumentType, bsmID);
                        using (RegistryKey device = Registry.LocalMachine.OpenSubKey(subkey, false))
                        {
                            if (device != null)
                            {
                                int hardware = (int)device.GetValue("Hardware", 1);
                                pumpHardware = (hardware == 0) ? 0 : 1;
                            }
                        }
                    }
                    catch( Exception e )
                    {
                        TraceLog.WriteException(e, "PumpHasNoHardware");
                    }
                }

                return pumpHardware == 0;
            }
        }



        #endregion

        /// <summary>
        /// Status event handler: stores the raw state and status text first, so IsOnLine and
        /// PumpStatusXml update even when parsing fails, then derives the flags by comparing State
        /// and Function with the instrument's enumeration text. Once bsmType is known, FlowUnits is
        /// rewritten to microliters for a nano pump that is not priming and to milliliters
        /// otherwise, and the rewritten document replaces the stored status.
        /// </summary>
        private void bsmServer_OnStatusDetail(string currentState, string statusDetail)
        {
            PumpIcsStatus = currentState;

            PumpStatusXml = statusDetail;

            // A null detail still clears the cached status, so the next PumpStatusXml read asks
            // the instrument.
            if (statusDetail == null)
                return;

            try
            {
                //Set the class members

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(statusDetail);
                XmlNode root = doc.DocumentElement;

                // For the following get the XmlValue representation for the given enumeration
                string fileNameRoot = identityInfo.FilenameRoot;

                // A missing State element throws here, leaving this and the later flags at their
                // previous values.
                isIdle = root["State"].InnerText == AcquityResources.GetICSEnumeration( fileNameRoot , "tSystemState", "SystemStateIdle_1" );
                isError = root["State"].InnerText == AcquityResources.GetICSEnumeration( fileNameRoot , "tSystemState", "SystemStateError_5" );
                isInitializing = root["State"].InnerText == AcquityResources.GetICSEnumeration( fileNameRoot , "tSystemState", "SystemStateInitializing_0" );

                // Exclusive only for the exact text true.
                isExclusive = root["IsExclusive"].InnerText == "true";
                isInjectionRunning = (root["State"].InnerText == AcquityResources.GetICSEnumeration( fileNameRoot , "tSystemState", "SystemStateRunning_4" )) &&
                                        (root["Function"].InnerText == AcquityResources.GetICSEnumeration( fileNameRoot , "tFunction", "FunctionInjecting_1001" ));
                // Both plain priming and the SysPrep function count as priming, which also
                // switches a nano pump's flow units to mL below.
                isPriming = (root["Function"].InnerText == AcquityResources.GetICSEnumeration( fileNameRoot , "tFunction", "FunctionPriming_1002" ))||
                            (root["Function"].InnerText == AcquityResources.GetICSEnumeration(fileNameRoot, "tFunction", "FunctionSysPrep_1009"));


				// Tests the field rather than IsNanoPump so the handler never triggers the
				// configuration lookup itself; until something reads IsNanoPump, flow units are
				// left as sent.
				if (bsmType != BsmType.Uninitialized)
				{
					if (IsNanoPump && !isPriming)
						root["FlowUnits"].InnerText = AcquityResources.GetICSEnumeration( fileNameRoot , "tFlowUnits", "FlowUnits_uL" ); // nanoflow uL/min
					else
						root["FlowUnits"].InnerText = AcquityResources.GetICSEnumeration( fileNameRoot , "tFlowUnits", "FlowUnits_mL" ); // conventional HPLC mL/min

					// If FlowUnits is missing, the exception skips this line and the raw text
					// stored above remains.
					PumpStatusXml = doc.OuterXml;
				}
            }
            catch( Exception e )
			{
                TraceLog.WriteException(e, "RemoteBSM.bsmServer_OnStatusDetail");
			}
        }

        #region IRemoteCore Interfaces

        public IAutoSampler AutosamplerInterface
        {
            get
            { return null; }
        }

        public IDetector DetectorInterface
        {
            // These casts return null when the instrument object does not implement the interface.
            get { return iInstr as IDetector; }
        }

        public IInstrument2 InstrumentInterface
        {
            get { return iInstr as IInstrument2; }
        }

        public string ShortName
        { 
            get { return identityInfo.InstrumentType; }
        }

		public string RootXmlElement
		{	// shouldn't be here - hard coded replacement for current constant "Method"
			get { return identityInfo.RootElement( "Method" ); }
		}

		public string ProgID
		{	
			get { return identityInfo.EditorExtName; }
		}
		#endregion

        #region IRemoteFlow Members

        /// <summary>
        /// Sends a RunFunctions document switching flow on or off for the pump with ID DHCP; iInstr
        /// must be bound, since nothing here catches.
        /// </summary>
        public void FlowRate(bool on)
        {
            string xml = string.Empty;

            if (on)
            {
                xml = "<Functions><Pump><ID>DHCP</ID><Flow>On</Flow></Pump></Functions>";
            }
            else
            {
                xml = "<Functions><Pump><ID>DHCP</ID><Flow>Off</Flow></Pump></Functions>";
            }

            iInstr.RunFunctions(xml);
        }

        /// <summary>
        /// Reads the cached field directly, so no instrument call is made; true when flow is above
        /// 0 or pressure is at least 500, so flow 0 and pressure 600 gives true, and with no status
        /// both stay 0 and it gives false.
        /// </summary>
        public bool IsFlowing
        {
            get
            {
                float flow = 0;
                float pressure = 0;
                if (!string.IsNullOrEmpty(pumpStatusXml))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(pumpStatusXml);

                    XmlNode root = doc.DocumentElement;
                    string stringFlow = root["Flow"].InnerText;
                    string stringPressure = root["Pressure"].InnerText;
                    flow = Convert.ToSingle(stringFlow, System.Globalization.NumberFormatInfo.InvariantInfo);
                    pressure = Convert.ToSingle( stringPressure, System.Globalization.NumberFormatInfo.InvariantInfo );
                }

                return flow > 0 || pressure >= 500;
            }
        }

        /// <summary>
        /// Flow from the cached status, parsed with the invariant culture; 0 when no status has
        /// arrived.
        /// </summary>
        public float Rate
        {
            get
            {
                float flow = 0;
                if (!string.IsNullOrEmpty(pumpStatusXml))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(pumpStatusXml);

                    XmlNode root = doc.DocumentElement;
                    string stringFlow = root["Flow"].InnerText;
                    flow = Convert.ToSingle(stringFlow, System.Globalization.NumberFormatInfo.InvariantInfo);
                }

                return flow;
            }
        }

        /// <summary>
        /// Same normal stop as StopPump; its result is dropped.
        /// </summary>
        public void StopFlow()
        {
            StopPump();
        }

        /// <summary>
        /// The field changes before the property is sent, so a failing SetProperty still leaves the
        /// new value readable; the value is written as true or false.
        /// </summary>
        public bool IsPrimaryFlow
        {
            get { return isPrimaryFlow; }
            set 
            { 
                isPrimaryFlow = value;
                SetProperty(new Property("PrimaryFlow", value));
            }
        }

		/// <summary>
		/// Copies the Flow, two composition and two solvent select elements from the status into a
		/// BSMFlow wrapper; a missing element or unparsable status gives null.
		/// </summary>
		public string FlowXml
		{
			get
			{
				string flowXml = null;
				try
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(StatusXml);

					XmlNode root = doc.DocumentElement;
					flowXml = "<BSMFlow>";
					flowXml += root["Flow"].OuterXml;
					flowXml += root["CompositionA"].OuterXml;
					flowXml += root["CompositionB"].OuterXml;
					flowXml += root["SolventSelectA"].OuterXml;
					flowXml += root["SolventSelectB"].OuterXml;
					flowXml += "</BSMFlow>";
				}
				catch (Exception)
				{
					flowXml = null;
				}
				return flowXml;
			}
			// Accepts the same shape and forwards it to SetFlow; solvent selections are integers
			// cast to Solvents, and any parse error is ignored with nothing sent.
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					try
					{
						XmlDocument doc = new XmlDocument();
						doc.XmlResolver = null;
						doc.LoadXml(value);

						XmlNode root = doc.DocumentElement;
						float rate = Convert.ToSingle(root["Flow"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
						float composition1 = Convert.ToSingle(root["CompositionA"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
						float composition2 = Convert.ToSingle(root["CompositionB"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
						int solventA = Convert.ToInt32(root["SolventSelectA"].InnerText);
						int solventB = Convert.ToInt32(root["SolventSelectB"].InnerText);
						SetFlow(rate, composition1, composition2, (Solvents)solventA, (Solvents)solventB);
					}
					catch (Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Returns the A and B compositions from StatusXml in that order; unlike FlowXml it does
		/// not catch, so a missing or malformed status throws.
		/// </summary>
		public float[] Composition
		{
			get
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(StatusXml);

				XmlNode root = doc.DocumentElement;	
				float[] compositionList= new float[2];
				compositionList[0] = Convert.ToSingle(root["CompositionA"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
				compositionList[1] = Convert.ToSingle(root["CompositionB"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);

				return compositionList;
			}
		}

        public IMobilePhase InitialFlowFromMethod(string methodXml)
        {
            return new BSMMethod(methodXml, bsmID);
        }

        /// <summary>
        /// Compares the status LeakDetectorState text with the strings loaded in Initialize;
        /// unknown text, or strings not yet loaded, gives NotPresent.
        /// </summary>
        public LeakDetectorState State(int index)
        {
            LeakDetectorState state = LeakDetectorState.NotPresent;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(PumpStatusXml);
            XmlElement root = doc.DocumentElement;
            string ld_state = root["LeakDetectorState"].InnerText;

            if (ld_state == leakDetectorLeak)
                state = LeakDetectorState.Leak;
            else if (ld_state == leakDetectorNoLeak)
                state = LeakDetectorState.NoLeak;
            else if (ld_state == leakDetectorNotPresent)
                state = LeakDetectorState.NotPresent;
            else if (ld_state == leakDetectorHWNotSupported)
                state = LeakDetectorState.HWNotSupported;

            return state;
        }

		/// <summary>
		/// Same comparison for LeakDetectorConfig; anything not matching the enabled text yields
		/// Disabled.
		/// </summary>
		public LeakDetectorConfig Config(int index)
		{
            LeakDetectorConfig config = LeakDetectorConfig.Disabled;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(PumpStatusXml);
            XmlElement root = doc.DocumentElement;
            string ld_config = root["LeakDetectorConfig"].InnerText;

            if (ld_config == leakDetectorDisabled)
                config = LeakDetectorConfig.Disabled;
            else if (ld_config == leakDetectorEnabled)
                config = LeakDetectorConfig.Enabled;

            return config;
       }

        /// <summary>
        /// Convert.ToInt16 gives 1 or 0, and the short binds to the int PropertyXml overload, so
        /// the value is written without decimals.
        /// </summary>
        public void EnableConfig( bool enable, int index )
        {
            serverLib.IInstr3.SetProperty( PropertyXml( "leakDetectConfig", Convert.ToInt16( enable ) ) );
        }

        #endregion

        #region IRemoteUpdate Members

        /// <summary>
        /// Writes a SetProperty document holding one named Property and sends it. The value text
        /// depends on its runtime type: bools become true or false, floats use F followed by
        /// p.precision in the invariant culture (0.5 with precision 3 gives 0.500), and ints and
        /// every other type use ToString. A null value throws before anything is sent.
        /// </summary>
        public void SetProperty(Property p)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(sw);

            xmlWriter.WriteStartElement("SetProperty");
            xmlWriter.WriteStartElement("Property");
            xmlWriter.WriteAttributeString("name", p.name);

            Type valueType = p.value.GetType();
            string valueString = "";
            switch (valueType.ToString())
            {
                case "System.Boolean":
                    valueString = (!(bool)p.value) ? "false" : "true"; 
                    break;

                case "System.Single":
                    // Doubled braces escape to literal ones, so precision 2 builds the format
                    // {0:F2}.
                    string format = string.Format("{{0:F{0}}}", p.precision);
                    valueString = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, format, (float)p.value);
                    break;

                case "System.Int32":
                    valueString = ((int)p.value).ToString();
                    break;

                case "System.String":
                default:
                    valueString = p.value.ToString();
                    break;
            }
            xmlWriter.WriteValue(valueString);

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            string xml = sw.ToString();
            this.serverLib.IInstr3.SetProperty(xml);
        }

        /// <summary>
        /// Same value formatting as SetProperty, but all properties go into one SetProperty element
        /// carrying the group name and the current RoleID, which is whatever ApplyRole last set and
        /// empty by default.
        /// </summary>
        public void SetPropertyGroup(string groupName, params Property[] properties)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(sw);

            xmlWriter.WriteStartElement("SetProperty");
            xmlWriter.WriteAttributeString("group", groupName);
			xmlWriter.WriteAttributeString("role", RoleID);
            foreach (Property p in properties)
            {
                xmlWriter.WriteStartElement("Property");
                xmlWriter.WriteAttributeString("name", p.name);

                Type valueType = p.value.GetType();
                string valueString = "";
                switch (valueType.ToString())
                {
                    case "System.Boolean":
                        valueString = (!(bool)p.value) ? "false" : "true"; ;
                        break;

                    case "System.Single":
                        string format = string.Format("{{0:F{0}}}", p.precision);
                        valueString = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, format, (float)p.value);
                        break;

                    case "System.Int32":
                        valueString = ((int)p.value).ToString();
                        break;

                    case "System.String":
                    default:
                        valueString = p.value.ToString();
                        break;
                }
                xmlWriter.WriteValue(valueString);

                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();

            string xml = sw.ToString();
            this.serverLib.IInstr3.SetProperty(xml);
        }

        #endregion

        #region IRemoteSolventTracking Members

        /// <summary>
        /// These three forward to the SetSolvent methods, which write id and value in a named
        /// property group.
        /// </summary>
        public void SetSolventTrackingVolume(int index, float volume)
        {
            SetSolventVolume(index, volume);
        }

        public void SetSolventTrackingThreshold(int index, float threshold)
        {
            SetSolventThreshold(index, threshold);
        }

        public void SetSolventTrackingVolumeCapacity(int index, float volumeCapacity)
        {
            SetSolventVolumeCapacity(index, volumeCapacity);
        }

        #endregion
    }
}
