using System;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using AcquityBSMServerLib;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Used by Remote to store BSM method information
    /// conforms to IMobilePhase
    /// </summary>
    class BSMMethod: IMobilePhase
    {
        #region private members & methods
        /// <summary>
        /// Method XML
        /// </summary>
        private XmlDocument doc = new XmlDocument(); 

        /// <summary>
        /// XML is of the startup or shutdown type (contains instruction to start, stop flow only)
        /// </summary>
        private bool isStartupXml = false;

        /// <summary>
        /// XML is of the flow type (contains instruction to set flow parameters only)
        /// </summary>
        private bool isFlowXml = false;

        /// <summary>
        /// The registry identifier of the BSM under control (optional)
        /// </summary>
        private string bsmID = null; 

        /// <summary>
        /// Default constructor (private scope)
        /// </summary>
        private BSMMethod() { }

        /// <summary>
        /// the initial composition of solvent (as a float in the range 0.0 to 100.0)  
        /// </summary>
        /// <param name="solvent">solvent identifier [0,1] for solvent A, B</param>
        /// <returns>the initial composition of the solvent</returns>
        private float GetInitialComposition(int solvent)
        {
            if (isStartupXml || isFlowXml)
            {
                // Startup and flow methods hold only the A percentage; B is derived as 100 minus
                // A, so A = 30 gives B = 70.
                XmlNode node = doc.SelectSingleNode(isStartupXml ? "//FinalCompositionA" : "//CompositionA");
                // This parse and the one in UsesSolvent use invariant culture, as the gradient
                // values do, so results for the same text do not depend on the
                // system locale.
                float compositionA = Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
                if (solvent == 0)
                    return compositionA;
                return (100.0f - compositionA);
            }
            else
            {
                // SelectSingleNode returns the first match, so a gradient reports the composition
                // of its first row only; solvent 0 reads CompositionA and 1 reads CompositionB.
                XmlNode node = doc.SelectSingleNode(String.Format("//GradientTable/GradientRow/Composition{0}", ((char)('A' + solvent)).ToString()));
                return (Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo));
            }
        }

        /// <summary>
        /// the initial solvent selection tag  
        /// </summary>
        /// <param name="solvent">solvent identifier [0,1] for solvent A, B</param>
        /// <returns>the valve position for the solvent</returns>
        private int GetSolventSelection(int solvent)
        {
            if (isStartupXml || isFlowXml)
            {
                String name = isStartupXml ? "//FinalSolvent{0}" : "//Solvent{0}";
                XmlNode node = doc.SelectSingleNode(String.Format(name, ((char)('A' + solvent)).ToString()));
                return Convert.ToInt32(node.InnerText);
            }
            else
            {
                // Gradient methods keep valve positions in FlowSourceA and FlowSourceB rather than
                // per gradient row.
                XmlNode node = doc.SelectSingleNode(String.Format("//FlowSource{0}", ((char)('A' + solvent)).ToString()));
                return Convert.ToInt32(node.InnerText);
            }
        }

        /// <summary>
        /// the initial solvent flow rate (as a float in uL/min)  
        /// </summary>
        private float GetInitialFlowRate()
        {
            if (isStartupXml || isFlowXml)
            {
                XmlNode node = doc.SelectSingleNode(isStartupXml ? "//FinalFlowRate" : "//FlowRate");
                return (Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo));
            }
            else
            {
                // The starting flow is taken from the first gradient row.
                XmlNode node = doc.SelectSingleNode("//GradientTable/GradientRow/Flow");
                return (Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo));
            }
        }

        /// <summary>
        /// Obtain the FlowRampRate in ml/min per minute.  Not all methods contain this value.  If the value is not
        /// in the method then use the nominal value stored in the registry, with a default 0.45.  
        /// </summary>
        private float GetFlowRamp()
        {
            if (isStartupXml || isFlowXml)
            {
                // Startup and flow methods must contain FlowRamp, since there is no default in
                // this branch and a missing node throws.
                XmlNode node = doc.SelectSingleNode("//FlowRamp");
                return Convert.ToSingle(node.InnerText,NumberFormatInfo.InvariantInfo);
            }
            else
            {
                XmlNode node = doc.SelectSingleNode("//FlowRampRate");
                if (node != null)
                    return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);

                // Gradient methods may omit the ramp rate, so fall back to the registry value for
                // this BSM, and to 0.45 when there is no ID, key, value or parseable text.
                return GetRegistryValue("FlowRampRate", 0.45f, 2);
            }
        }

        /// <summary>
        /// Obtain the high pressure limit specified in the method.
        /// </summary>
        private float GetMaxPressure()
        {
            // As with the other readers, a missing node makes node null and throws when InnerText
            // is read.
            if (isStartupXml || isFlowXml)
            {
                XmlNode node = doc.SelectSingleNode("//MaxPressure");
                return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
            else
            {
                XmlNode node = doc.SelectSingleNode("//HighPressureLimit");
                return Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
        }

        #endregion

        #region public members & methods
        /// <summary>
        /// Construct a BSMMethod from a method that is a standard method from OCI
        /// </summary>
        /// <param name="xml">the method name or full XML</param>
        /// <param name="id">The BSM this is configured for (may be null if the BSM to use will be specified later</param>
        public BSMMethod(string xml, string id)
        {
            bsmID = id;
            doc.LoadXml(xml);
            // A document with a Startup element anywhere counts as startup even if it also holds
            // SetFlowParameters, because every reader tests isStartupXml first.
            isStartupXml = (doc.DocumentElement.SelectSingleNode("//Startup") != null);
            isFlowXml = (doc.DocumentElement.SelectSingleNode("//SetFlowParameters") != null);
        }

        /// <summary>
        /// Constructor for startup (shutdown) method 
        /// common to both BSM and Horizon
        /// </summary>
        /// <param name="xml">the XML defining the method</param>
        /// <param name="startup">true if the method is a startup (shutdown) method</param>
        /// <param name="id">The BSM this is configured for</param>
        public BSMMethod(string xml, bool startup, string id)
        {
            bsmID = id;
            doc.LoadXml(xml);
            // Here the caller decides the startup type, and flow type is only looked for when it
            // is not startup, so the two flags are never both set by this constructor.
            isStartupXml = startup;
            if (!startup)
                isFlowXml = (doc.DocumentElement.SelectSingleNode("//SetFlowParameters") != null);
        }

        /// <summary>
        /// property accessor of method XmlDocument
        /// </summary>
        public XmlDocument Document
        {
            get { return doc; }
        }

        /// <summary>
        /// Was the method loaded from a startup.met (used to indicate whether conversion 
        /// of method was from startup, or regular method)
        /// </summary>
        public bool IsStartup
        {
            get { return isStartupXml; }
        }

        //
        // from IMobilePhase
        //
        /// <summary>
        /// the initial composition of solvent A (as a float in the range 0.0 to 100.0)  
        /// </summary>
        /// <returns>float value, where 0 == pure B, and 100 == pure A</returns>
        public float InitialCompositionA
        { get { return GetInitialComposition(0); } }
        /// <summary>
        /// the initial composition of solvent B (as a float in the range 0.0 to 100.0)  
        /// </summary>
        /// <returns>float value, where 100 == pure B, and 0 == pure A</returns>
        public float InitialCompositionB
        { get { return GetInitialComposition(1); } }
        /// <summary>
        /// The method contains a required composition for solvent ``[index]'' (A==0, B==1)
        /// </summary>
        /// <param name="index">solvent identifier</param>
        /// <returns>true if there is some solvent in the method, false otherwise</returns>
        public bool NeedsSolvent(int index)
        {
            string label = ((char)('A' + index)).ToString();
            return UsesSolvent(label);
        }
        /// <summary>
        /// True if the method requires some solvent A based on fields in the method
        /// </summary>
        public bool NeedsA
        { get { return UsesSolvent("A"); } }
        /// <summary>
        /// True if the method requires some solvent B based on fields in the method
        /// </summary>
        public bool NeedsB
        { get { return UsesSolvent("B"); } }
        // 
        // implementation methods for NeedsA and NeedsB
        //
        private bool UsesSolvent(string label) 
        {
            if (isStartupXml || isFlowXml)
            {
                XmlNode node = doc.SelectSingleNode(isStartupXml ? "//FinalCompositionA" : "//CompositionA");
                float compositionA = Convert.ToSingle(node.InnerText, NumberFormatInfo.InvariantInfo);
                // A is needed when its share is above 0 and B when A is below 100; any other label
                // returns false.
                if (label == "A" && compositionA > 0.0f)
                    return true;
                if (label == "B" && compositionA < 100.0f)
                    return true;
            }
            else
            {
                // method xml is for a gradient with N rows
                string xpath = "//GradientTable/GradientRow/Composition" + label;
                // Every gradient row is checked, so a solvent used in any later row counts even if
                // the first row has none of it.
                XmlNodeList nodes = doc.SelectNodes(xpath);
                foreach (XmlNode n in nodes)
                {
                    float percent = Convert.ToSingle(n.InnerText, NumberFormatInfo.InvariantInfo);
                    if (percent > 0.0f)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// the name of the solvent bottle containing solvent A as given in the method
        /// </summary>
        public string SolventNameA
        {
            get
            {
                // Startup methods carry no bottle names, so empty text is returned without reading
                // the document.
                if (isStartupXml)
                   return ("");

                string solventName = "";
                XmlNode node = doc.SelectSingleNode("//SolventNameA");
                if (null != node)
                    solventName = node.InnerText;
                return solventName;
            }
        }
        /// <summary>
        /// the name of the solvent bottle containing solvent B as given in the method
        /// </summary>
        public string SolventNameB
        {
            get
            {
                if (isStartupXml)
                    return ("");
 
                string solventName = "";
                XmlNode node = doc.SelectSingleNode("//SolventNameB");
                if (null != node)
                    solventName = node.InnerText;
                return solventName;
            }
        }
        /// <summary>
        /// the solvent selection tag - the position of the
        /// input valve for this solvent
        /// </summary>
        /// <param name="index">index = 0 for solvent A, index = 1 for solvent B"</param>
        /// <returns>valve position for solvent 0 or 1</returns>
        public int SolventSelection(int index)
        {
            // Indexes outside 0 and 1 give valve position 0 instead of building a path past
            // solvent B.
            if (index < 0 || index > 1)
                return 0;
            return GetSolventSelection(index);
        }
        /// <summary>
        /// the solvent selection tag for solvent A - the position of the
        /// input valve for this solvent
        /// </summary>
        public int SolventSelectionA
        {
            get { return GetSolventSelection(0); }
        }
        /// <summary>
        /// the solvent selection tag for solvent B - the position of the
        /// input valve for this solvent
        /// </summary>
        public int SolventSelectionB
        {
            get { return GetSolventSelection(1); }
        }
        #endregion
        #region IMethodParameters absorbed static member implementation of IMethod

        /// <summary>
        /// Retrieve a named float parameter
        /// </summary>
        /// <param name="valueName">Name of the float to retrieve</param>
        /// <param name="defaultValue">Default value to return if the value does not exist</param>
        /// <param name="precision">number of significant digits after the decimal point when a String.Format is done</param>
        /// <returns>The value specified or the default value</returns>
        private float GetRegistryValue(string valueName, float defaultValue, int precision)
        {

            // Build the default string with the specified number of significant digits
            string defaultString = String.Format("{0:F" + precision.ToString() + "}", defaultValue);

            string valueString = defaultString;

            try
            {
                // Don't bother looking the value up if we don't know the component id.
                if (String.IsNullOrEmpty(bsmID))
                    valueString = defaultString;
                else
                {

                    // The path depends on both the instrument type and the BSM ID, so the same
                    // value name can differ per configured BSM.
                    string registryLocation = String.Format(@"Software\Talrelor\Instruments\{0}\Configurations\{1}", Talrelor.ACQUITY.Identity.Info().InstrumentType, bsmID);

                    using (Microsoft.Win32.RegistryKey bsmConfig = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryLocation, false))
                    {
                        if (bsmConfig != null)
                            // Get the value, or the default if it doesn't exist.
                            valueString = (string)bsmConfig.GetValue(valueName, defaultString);
                    }
                }
                // Swallow all errors, return the default value
            }catch (System.Exception )
            {
                // Every failure in the lookup, including a missing key or a wrong value type, ends
                // at the default rather than reaching the caller.
                valueString = defaultString;
            }

            float floatResult;

            // Text that does not parse, including a registry value written with another number
            // format, also falls back to defaultValue.
            if (!float.TryParse(valueString, out floatResult))
                floatResult = defaultValue;

            return floatResult;
        }
        #endregion
        #region IMobilePhase absorbed implementation members and methods
        /// <summary>
        /// the initial flow rate (as a float in the range 0.0 to 2000.0 uL/min)
        /// </summary>
        public float InitialFlowRate
        { 
            get { return GetInitialFlowRate(); } 
            // The setter is empty, so the value always comes from the method XML.
            set { }
        }
        /// <summary>
        /// the flow rate ramp slope (float in the range 0.0 and 1.0 mL/min/min)
        /// </summary>
        public float FlowRamp
        { 
            get { return GetFlowRamp(); } 
            set { }
        }
        /// <summary>
        /// the high pressure limit given in the method, truncated to an integer
        /// </summary>
        public int MaxPressure
        {
            // The limit is cut toward zero, so 345.9 becomes 345; Matches compares these truncated
            // values.
            get { return (int)GetMaxPressure(); }
            set { }
        }
        /// <summary>
        /// the state of the instrument valve pair
        /// </summary>
        public ISolventParameters[] Solvent
        {
            get
            {
                // Each slot gets a new SolventParameters, and the loop fills Percent then
                // Position in it.
                ISolventParameters[] tempSolvent = new SolventParameters[2];
                for (int index = 0; index < tempSolvent.Length; index++)
                {
                    tempSolvent[index] = new SolventParameters();
                    // Percent and Position are written for index 0 (A) then 1 (B), matching the
                    // order the array is read back in by index.
                    tempSolvent[index].Percent = GetInitialComposition(index);
                    tempSolvent[index].Position = GetSolventSelection(index);
                }

                return tempSolvent;
            }
        }
        /// <summary>
        /// Compare the contents of this method (this.params) with another method, but specifically
        /// only checks those items that are transmitted to the BSM.
        /// </summary>
        /// <param name="method2">param[1] to compare with params[0], that is, this method</param>
        /// <returns>true if method contents are the same for the members commanded to the valve,
        /// that is, the solvent settings and the flow rate parameters.
        /// WARNING: does not test anything else, like the bsmID value etc</returns>
        public bool Matches(BSMMethod method2)
        {
            // Floats are compared exactly, so values that differ only in the last digit count as
            // different. Each property reads the XML again, so a missing node in either method
            // throws rather than giving false.
            return (this.InitialFlowRate == method2.InitialFlowRate &&
                this.InitialCompositionA == method2.InitialCompositionA &&
                this.InitialCompositionB == method2.InitialCompositionB &&
                this.SolventSelectionA == method2.SolventSelectionA &&
                this.SolventSelectionB == method2.SolventSelectionB &&
                this.FlowRamp == method2.FlowRamp &&
                this.MaxPressure == method2.MaxPressure);
        }
    }
    #endregion 
}
