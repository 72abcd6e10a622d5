/*
 * A WinForms user control that edits a pump's flow rate, A/B percent composition and solvent
 * choices, plus ramp rate and maximum pressure when WantsRampAndPressure is true. Values arrive
 * either from the remote pump, when the Remote setter calls Establish to parse its status XML, or
 * from a BSMStartupParameters object through Apply. Values leave through OnOk, which writes them
 * to the remote, through the Xml property as a SetFlowParameters fragment, or through Retrieve
 * back into the settings object. WantsRampAndPressure is re-evaluated on every access and gates
 * the ramp, pressure and duration fields throughout. Text edits raise ChangesMade unless
 * IgnoreModified is set, and ReadOnly and ColumnCatalogMode change which fields can be edited or
 * seen.
 */
using System;
using System.Reflection;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Hosted by a multi-panel parent form through the three interfaces, which call OnActivate,
    /// OnOk, OnDeactivate and the other members below.
    /// </summary>
    public class AcquityBSMFlowControl : UserControl, IParameterControl, IParameterMultiForm2, IFlowControlAMT
    {
        /// <summary>
        /// Together with keyword, holds the help ID that was current before OnActivate replaced it,
        /// so that OnDeactivate can put it back.
        /// </summary>
        private string filename;
        private string keyword;

        /// <summary>
        /// Stays null until the Remote setter runs. While it is null, Establish returns at once and
        /// WantsRampAndPressure skips the per-device compatibility check.
        /// </summary>
        public Remote.IRemoteBSM iRemoteBSM = null;
        /// <summary>
        /// Autosampler 0, taken once in the constructor; only OnActivate reads it, for its status
        /// XML.
        /// </summary>
        private IInstrumentBase iRemoteSM = null;

        /// <summary>
        /// Set from the remote in Establish or through the Nano setter; a true value also makes Use
        /// return true.
        /// </summary>
        private bool isNano = false;
        private MultiPanelForm parentForm = null;
        private bool multiFormMode = false;
        private bool readOnly = false;
        private bool modified = false;
        /// <summary>
        /// When true, SetModified neither sets Modified nor raises ChangesMade, which lets callers
        /// fill the boxes without marking the control as changed.
        /// </summary>
        private bool ignoreModified = false;
        private bool columnCatalogMode = false;
        /// <summary>
        /// Static, so one value is shared by every instance; it forces WantsRampAndPressure to
        /// true.
        /// </summary>
        private static bool isDesignMode = false;

        private System.ComponentModel.IContainer components = null;

        public ConsoleDropdown solventBoxB;
        public ConsoleTextBox2 pctBox2;
        public ConsoleTextBox2 pctBox1;
        public ConsoleTextBox2 flowBox;
        public ConsoleLabel flowUnitsLabel;
        public ConsoleLabel label5;
        public ConsoleLabel solventALabel;
        public ConsoleLabel label4;
        public ConsoleLabel solventBLabel;
        public ConsoleLabel label3;
        public ConsoleDropdown solventBoxA;
        private ConsoleLabel maxPressureUnits;
        private ConsoleLabel rampBoxUnits;
        public ConsoleTextBox2 maxPressureBox;
        public ConsoleTextBox2 rampBox;
        private ConsoleLabel maxPressureLabel;
        private ConsoleLabel rampBoxLabel;
        private ConsoleLabel durationUnits;
        private ConsoleDropdown durationChoice;
        private ConsoleTextBox2 durationBox;

        public AcquityBSMFlowControl()
        {
                 
            // An exception at any step skips the remaining steps and is swallowed, so the control
            // is still created.
            try
            {
                // Outside design mode, and only when a global remote system exists; otherwise
                // iRemoteSM stays null and OnActivate skips its status read.
                if (!DesignMode && Globals.Remote != null && Globals.Remote.RemoteSystem != null)
                    iRemoteSM = Globals.Remote.RemoteSystem.Autosampler(0);

                // Must run before the lines below, because every one of them touches controls that
                // this call creates.
                InitializeComponent();

                ConsoleStyles.ChangeBackground(this, BackgroundStyleType.Header);

                SetTooltips();

                PopulateSolventLists();

                // Apply sets the pressure units and precision again each time it loads settings.
                maxPressureUnits.Text = Globals.PressureUnits;
                maxPressureBox.DecimalPlaces = (short)Globals.PressurePrecision;


                // iRemoteBSM is still null here, so this test depends only on design mode and
                // Globals.IsAMTSupported. The fields are disabled but stay visible.
                if (!WantsRampAndPressure)
                {
                    rampBoxLabel.Enabled = false;
                    rampBox.Enabled = false;
                    rampBoxUnits.Enabled = false;
                    maxPressureLabel.Enabled = false;
                    maxPressureBox.Enabled = false;
                    maxPressureUnits.Enabled = false;

                    durationChoice.Enabled = false;
                    durationBox.Enabled = false;
                    durationUnits.Enabled = false;
                }

                // Clears the ReadOnly flag that the designer sets on every text box, because the
                // readOnly field starts out false.
                OnEnabledChanged(null); // call in case designer set enabled=false
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true in design mode. Otherwise it needs AMT support and, once a remote is
        /// attached, a passing IsServer160(true) check on that remote's name. The result can change
        /// after Remote is set, because the constructor sees a null remote and skips the device
        /// check.
        /// </summary>
        private bool WantsRampAndPressure
        {
            get
            {
                // Either we are being instatiated by VS designer or... - no support for control in AMT yet so....
                if (IsDesignMode)
                    return true;

                // We want to use teh ramp and pressure features if we are in the Acquity software and the query version of the BSM is >= 060
                return Globals.IsAMTSupported && (iRemoteBSM == null || BSMGlobals.Compat(iRemoteBSM.Name).IsServer160(true));
            }
        }

        public static bool IsDesignMode
        {
            get { return isDesignMode; } 
            set { isDesignMode = value; } 
        }

        /// <summary>
        /// Has a side effect: when ramp and pressure are not used, it shrinks Height by the margin
        /// it returns. For example, with Height 200 and rampBox at Y 150, it returns 50 and sets
        /// Height to 150; a second call then returns 0.
        /// </summary>
        public int AMTMargin
        {
            get
            {
                // Modern BSM has all settings in one panel - no margin
                if (WantsRampAndPressure)
                    return 0;

                // AMT margin is set to the difference between bottom of ram box (was last visible box in earlier version)
                // and the bottom border - wouldl be easier to look at Y==MaximumSize
                int margin = Height-rampBox.Location.Y;
                Height -= margin;
                return margin;
            }
        }

        protected virtual void SetTooltips()
        {
            pctBox1.ToolTip = Resources.GetString("Tooltip_PercentA");
            pctBox2.ToolTip = Resources.GetString("Tooltip_PercentB");
        }

        /// <summary>
        /// Each list gets two items. Index 0 and index 1 correspond to select values 1 and 2 in
        /// Establish, SetFlow, Xml and Retrieve.
        /// </summary>
        protected virtual void PopulateSolventLists()
        {
            // Solvents springs live on C1 and C3 deck tracks. The are identified by Solvent Select 1 and 2 (solvent A) and 3 and 4 (solvent B)
            solventBoxA.Items.Add(Resources.GetString("BSMFlowForm_A1"));
            solventBoxA.Items.Add(Resources.GetString("BSMFlowForm_A2"));

            solventBoxB.Items.Add(Resources.GetString("BSMFlowForm_B1"));
            solventBoxB.Items.Add(Resources.GetString("BSMFlowForm_B2"));
        }

        // This is checked by the composite form, so it doesn't have to know about the individual controls.
        public bool HasError
        {
            // A blank flow or percent box counts as an error, so HasError is always true whenever
            // HasBlank is true.
            get { return (HasBlank || flowBox.HasError || pctBox1.HasError || pctBox2.HasError); }
        }

        public bool HasBlank
        {
            get { return (flowBox.IsBlank || pctBox1.IsBlank || pctBox2.IsBlank); }
        }

        /// <summary>
        /// The setter stores the value through an "as" cast. A value that is not an IRemoteBSM
        /// becomes null, and the following Establish call then does nothing.
        /// </summary>
        public IInstrumentBase2 Remote
        {
            get { return iRemoteBSM; }
            set
            {
                if (!DesignMode)
                {
                    iRemoteBSM = value as IRemoteBSM;

                    Establish();
                }
            }
        }

        /// <summary>
        /// Translates the focused box into a BSMFlowForm.Input value. When no listed control has
        /// focus, it falls back to Flow.
        /// </summary>
        public int ActiveField
        {
            get
            {
                if (flowBox.Focused)
                    return (int)BSMFlowForm.Input.Flow;
                else if (pctBox1.Focused)
                    return (int)BSMFlowForm.Input.PercentA;
                else if (pctBox2.Focused)
                    return (int)BSMFlowForm.Input.PercentB;
                else if (solventBoxA.Focused)
                    return (int)BSMFlowForm.Input.SolventA;
                else if (solventBoxB.Focused)
                    return (int)BSMFlowForm.Input.SolventB;
                else
                    return (int)BSMFlowForm.Input.Flow;
            }
            // Values outside the five listed inputs leave ActiveControl unchanged.
            set
            {
                switch ((BSMFlowForm.Input)value)
                {
                    case BSMFlowForm.Input.Flow:
                        ActiveControl = flowBox;
                        break;
                    case BSMFlowForm.Input.PercentA:
                        ActiveControl = pctBox1;
                        break;
                    case BSMFlowForm.Input.PercentB:
                        ActiveControl = pctBox2;
                        break;
                    case BSMFlowForm.Input.SolventA:
                        ActiveControl = solventBoxA;
                        break;
                    case BSMFlowForm.Input.SolventB:
                        ActiveControl = solventBoxB;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the flow, percent and solvent fields from the pump status XML. It stops without
        /// changing anything when there is no remote or the XML is null or empty.
        /// </summary>
        public virtual void Establish()
        {
            if (DesignMode || iRemoteBSM == null)
                return;

            isNano = (iRemoteBSM != null) ? iRemoteBSM.IsNanoPump : false;

            // Get pump status info XML.
            string pumpStatusXml = iRemoteBSM.PumpStatusXml;

            if (string.IsNullOrEmpty(pumpStatusXml))
                return;

            XmlDocument pumpDoc = new XmlDocument();
            pumpDoc.LoadXml(pumpStatusXml);
            XmlNode pumpNode = pumpDoc.DocumentElement;

            this.flowBox.InvariantText = pumpNode["Flow"].InnerText;
            this.pctBox1.InvariantText = pumpNode["CompositionA"].InnerText;
            this.pctBox2.InvariantText = pumpNode["CompositionB"].InnerText;

            // The pump reports 1-based select values, and these become 0-based indices. For
            // example, 2 selects index 1, while 0 or 3 fall outside the two items and select index
            // 0.
            int solventASelect = int.Parse(pumpNode["SolventSelectA"].InnerText);
            if (solventASelect < 1 || solventASelect > solventBoxA.Items.Count)
                this.solventBoxA.SelectedIndex = 0;
            else
                this.solventBoxA.SelectedIndex = solventASelect - 1;

            int solventBSelect = int.Parse(pumpNode["SolventSelectB"].InnerText);
            if (solventBSelect < 1 || solventBSelect > solventBoxB.Items.Count)
                this.solventBoxB.SelectedIndex = 0;
            else
                this.solventBoxB.SelectedIndex = solventBSelect - 1;

            if (WantsRampAndPressure && iRemoteBSM is IRemoteAcquityBSM)
            {
                // Note - these should be saved in gradient scratch file just like flow and sovents selection,
                // and they should not be applied to the pumps unless user clicks Ok.

                // We still allow Preview to apply this
                FlowRamp = ((IRemoteAcquityBSM)iRemoteBSM).FlowRampRate.ToString("F2", AcquityResources.numericFormat);
                // For example, a PressurePrecision of 1 gives "F1", so a limit of 6000.45 shows as
                // "6000.5".
                string pressureFormat = "F" + Globals.PressurePrecision.ToString();
                MaxPressure = ((IRemoteAcquityBSM)iRemoteBSM).HighPressureLimit.ToString(pressureFormat, AcquityResources.numericFormat);
            }
        }

        /// <summary>
        /// Restores the help ID that OnActivate saved, so it depends on OnActivate having run
        /// first.
        /// </summary>
        public void OnDeactivate()
        {
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }

        /// <summary>
        /// Puts the caret in the flow box with its text selected. It then reads the autosampler
        /// state when an autosampler is present and swaps in this control's help page.
        /// </summary>
        public void OnActivate()
        {
            flowBox.TextBox.SelectAll();
            flowBox.Focus();

            bool isErrorState = false;
            if (iRemoteSM != null)
            {
                XmlDocument doc = new XmlDocument();
                string xml = iRemoteSM.StatusXml;
                if (xml != null)
                {
                    doc.LoadXml(xml);
                    XmlNode root = doc.DocumentElement;
                    isErrorState = (root["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateError_5"));
                }
            }

            // The current help ID has to be captured before SetHelpID overwrites it; otherwise
            // OnDeactivate would have nothing to restore.
            F1HelpFilter.GetHelpID(ref filename, ref keyword);
          
            // Set the Help ID for this control 
            F1HelpFilter.SetHelpID(this, BSMGlobals.HelpFile, "Preparing_the_binary_Solvent_Manager/specifying_solvent_composition_and_flow_rate.htm");
        }

        public void OnCancel()
        {
        }

        /// <summary>
        /// Answers "doYesNoMessageBox" argument. This method is modeled on RunManager.DoYesNoMessageBox
        /// </summary>
        /// <returns>True if result of asking user is "Yes", answer is true </returns>
        /// <param name="propertyName">Word "doYesNoMessageBox" is prefered. These text will be shown as title while asking question</param>
        /// <param name="allowNever">Defines whether never is allowed as a result of "ask again" field</param>
        private bool CheckUserPreference(string propertyName, bool allowNever)
        {
            // The result defaults to true and changes only when the user says No or the stored
            // setting is something other than "Always".
            bool ret = true;

            // The stored setting under "Dialog" decides the path. An empty value or "Ask" prompts
            // the user; any other value returns true only when it equals "Always".
            string msgStorage = AutomationSettings.LoadSystemSetting("Dialog", propertyName);

            if (String.IsNullOrEmpty(msgStorage) || msgStorage == "Ask")
            {
                // The prompt text is looked up under propertyName in the executing assembly's own
                // resources.
                Assembly assembly = Assembly.GetExecutingAssembly();

                // find out the assembly name for resource manager
                AssemblyName name = new AssemblyName(assembly.FullName);

                ResourceManager resMgr = new ResourceManager(name.Name, assembly);

                // look for property name in the control's resource (not in resExecWorkFlowRM !)
                string retMsg = AcquityResources.GetString(propertyName, name.Name, assembly, ref resMgr);

                // The parent form's caption becomes the title, so the control has to be hosted in
                // a form when this runs.
                if (AcquityMessageBox.Show(retMsg, ParentForm.Text, MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Question, true) != DialogResult.Yes)
                    ret = false;

                // Store the result in system settings
                string resultOfAsking = "Ask";
                // "Don't ask again" stores "Always" or "Never" to match the answer when allowNever
                // is true, and "Always" otherwise. For example, a No with allowNever true stores
                // "Never", and later calls then return false without prompting.
                if (AcquityMessageBox.LastDontAsk)
                    resultOfAsking = allowNever ? (ret ? "Always" : "Never") : "Always";
                AutomationSettings.StoreSystemSetting("Dialog", propertyName, resultOfAsking);
            }
            else
                ret = msgStorage == "Always";

            return ret;
        }


        public string FlowRamp
        {
            get { return rampBox.InvariantText;  }
            set { rampBox.InvariantText = value; }
        }

        public string MaxPressure
        {
            get { return maxPressureBox.InvariantText; }
            set { maxPressureBox.InvariantText = value; }
        }

        /// <summary>
        /// Nano sets this to BSMGlobals.MaxNanoFlowRate.
        /// </summary>
        public virtual float MaxFlow
        {
            get { return flowBox.Maximum; }
            set { flowBox.Maximum = value; }
        }

        public virtual string FlowUnits
        {
            get { return flowUnitsLabel.Text; }
            set { flowUnitsLabel.Text = value; }
        }

        /// <summary>
        /// Sends the current field values to the remote; Remote must already be set.
        /// </summary>
        protected virtual void SetFlow()
        {
            // An unselected list (index -1) sends solvent 0; otherwise the index plus one is sent,
            // so the second item sends 2.
            int solventOneChoice = (this.solventBoxA.SelectedIndex == -1) ? 0 : (this.solventBoxA.SelectedIndex + 1);
            int solventTwoChoice = (this.solventBoxB.SelectedIndex == -1) ? 0 : (this.solventBoxB.SelectedIndex + 1);
            float fltFlow = Convert.ToSingle(flowBox.InvariantText, NumberFormatInfo.InvariantInfo);
            float fltCompA = Convert.ToSingle(pctBox1.InvariantText, NumberFormatInfo.InvariantInfo);
            float fltCompB = Convert.ToSingle(pctBox2.InvariantText, NumberFormatInfo.InvariantInfo);

            // Only the richer remote interface accepts the ramp and pressure arguments; every
            // other remote gets the five-argument call.
            if (WantsRampAndPressure && iRemoteBSM is IRemoteAcquityBSM)
            {
                float fltRamp = Convert.ToSingle(rampBox.InvariantText, NumberFormatInfo.InvariantInfo);
                float fltPressure = Convert.ToSingle(maxPressureBox.InvariantText, NumberFormatInfo.InvariantInfo);
                ((IRemoteAcquityBSM)iRemoteBSM).SetFlow(fltFlow, fltCompA, fltCompB, (Solvents)solventOneChoice, (Solvents)solventTwoChoice, fltRamp, fltPressure);        
            }
            else
                iRemoteBSM.SetFlow(fltFlow, fltCompA, fltCompB, (Solvents)solventOneChoice, (Solvents)solventTwoChoice);
        }

        /// <summary>
        /// Called by multi-panel parent if user hits OK.
        /// </summary>
        /// <returns> True if user input is okay to proceed (i.e. no errors), false otherwise.</returns>
        public bool OnOk()
        {
            // ret only records whether the flush automation took over; the method returns true on
            // every path that does not throw.
            bool ret = false;

            if (WantsRampAndPressure)
            {
                // Ramp and pressure go to the remote before any flush runs, so the flush works
                // with the new limits.
                if (iRemoteBSM is IRemoteAcquityBSM)
                {
                    ((IRemoteAcquityBSM)iRemoteBSM).FlowRampRate = Convert.ToSingle(FlowRamp, NumberFormatInfo.InvariantInfo);
                    ((IRemoteAcquityBSM)iRemoteBSM).HighPressureLimit = Convert.ToSingle(MaxPressure, NumberFormatInfo.InvariantInfo);
                }

                // When the remote offers SSV flush automation and the user agrees, or has chosen
                // "Always", the flush runs with this control's Xml, and SetFlow is skipped.
                if (iRemoteBSM is IRemoteAMT)
                {
                    IRemoteAMT amt = (IRemoteAMT)iRemoteBSM;

                    // We ask using SSV because this is more likely to be installed and this is more
                    // useful if it is (even if we were just flushing the purge valve).
                    if (amt.IsAutomationEnabled(AutomationFunction._FLUSH_SSV))
                    {
                        if (CheckUserPreference("InteractiveFlushSSV", true))
                        {
                            ret = true; // handle it - running function means finish.

                            // Apply and then see if we can flush the purge on the back of the head
                            amt.OnRunFunction(AutomationFunction._FLUSH_SSV, false, Xml);
                        }
                    }

                }
            }

            if (!ret)  // if not handled by flush purge
                SetFlow();

            return true;
        }

        /// <summary>
        /// The setter also switches the flow units and maximum. The non-nano branch writes the
        /// label and the box directly, using a maximum of 2.0 that matches the designer default.
        /// </summary>
        public virtual bool Nano
        {
            get { return isNano; }
            set
            {
                isNano = value;
                if (isNano)
                {
                    FlowUnits = Resources.GetString("BSMFlowForm_NanoFlowUnits");
                    MaxFlow = BSMGlobals.MaxNanoFlowRate;
                }
                else
                {
                    flowUnitsLabel.Text = Resources.GetString("BSMFlowForm_FlowUnits");
                    flowBox.Maximum = 2.0F;
                }
            }
        }

        /// <summary>
        /// When A parses, B is set to its complement. For example, A "35.5" sets B to "64.5". A
        /// parse failure cancels validation, which in WinForms keeps focus on the box, and shows
        /// the exception message. A blank box clears the error.
        /// </summary>
        private void pctBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strError = "";
            string strComp1 = pctBox1.InvariantText;
            if (strComp1 != "")
            {
                try
                {
                    float fltComp1 = Convert.ToSingle(strComp1, NumberFormatInfo.InvariantInfo);
                    float fltComp2 = 100.0F - fltComp1;
                    pctBox2.InvariantText = fltComp2.ToString(NumberFormatInfo.InvariantInfo);
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                    strError = ex.Message;
                    TraceLog.WriteException(ex);
                }
            }
            pctBox1.TextBox.errorProvider.SetError(sender as Control, strError);
        }

        /// <summary>
        /// Mirrors pctBox1_Validating: a valid B sets A to 100 minus B.
        /// </summary>
        private void pctBox2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strError = "";
            string strComp2 = pctBox2.InvariantText;
            if (strComp2 != "")
            {
                try
                {
                    float fltComp2 = Convert.ToSingle(strComp2, NumberFormatInfo.InvariantInfo);
                    float fltComp1 = 100.0F - fltComp2;
                    pctBox1.InvariantText = fltComp1.ToString(NumberFormatInfo.InvariantInfo);
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                    strError = ex.Message;
                    TraceLog.WriteException(ex);
                }
            }
            pctBox2.TextBox.errorProvider.SetError(sender as Control, strError);
        }

        /// <summary>
        /// The setter only stores multiFormMode, so the getter can still return true after Use is
        /// set to false when Nano is on.
        /// </summary>
        public bool Use
        {
            get { return multiFormMode || Nano; }
            set { multiFormMode = value; }
        }

        public MultiPanelForm ParentMultiPanelForm
        {
            get { return parentForm; }
            set { parentForm = value; }
        }

        /// <summary>
        /// Always reports false, and the setter ignores its value.
        /// </summary>
        public bool IsMaster
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Builds the SetFlowParameters fragment by string concatenation. iRemoteBSM supplies
        /// RoleID, so Remote must be set first. Each box's text is parsed with the invariant
        /// culture.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                // An unselected list gives -1 + 1 = 0, which is the same value SetFlow sends.
                int solventOneChoice = this.solventBoxA.SelectedIndex + 1;
                int solventTwoChoice = this.solventBoxB.SelectedIndex + 1;
                float fltFlow = Convert.ToSingle(flowBox.InvariantText, NumberFormatInfo.InvariantInfo);
                float fltCompA = Convert.ToSingle(pctBox1.InvariantText, NumberFormatInfo.InvariantInfo);
                float fltCompB = Convert.ToSingle(pctBox2.InvariantText, NumberFormatInfo.InvariantInfo);
                string result = null;

                if (WantsRampAndPressure)
                {
                    float fltFlowRamp = Convert.ToSingle(rampBox.InvariantText, NumberFormatInfo.InvariantInfo);
                    float fltMaxPressure = Convert.ToSingle(maxPressureBox.InvariantText, NumberFormatInfo.InvariantInfo);
                    // Converts the displayed pressure back to the unit used by the remote; the
                    // cast below truncates rather than rounds. For example, 1001 with a factor of
                    // 2 gives 500.5 and is sent as 500.
                    fltMaxPressure /= (float)Globals.PressureConversionFactor;

                    result = "<SetFlowParameters role=\"" + iRemoteBSM.RoleID + "\">" +
                                "<FlowRate>" + fltFlow.ToString(NumberFormatInfo.InvariantInfo) + "</FlowRate>" +
                                "<CompositionA>" + fltCompA.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionA>" +
                                "<CompositionB>" + fltCompB.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionB>" +
                                "<SolventA>" + solventOneChoice + "</SolventA>" +
                                "<SolventB>" + solventTwoChoice + "</SolventB>" +
                                "<FlowRamp>" + fltFlowRamp.ToString(NumberFormatInfo.InvariantInfo) + "</FlowRamp>" +
                                "<MaxPressure>" + ((int)fltMaxPressure).ToString() + "</MaxPressure>" + 
                             "</SetFlowParameters>";
                }
                else
                {
                    result = "<SetFlowParameters role=\"" + iRemoteBSM.RoleID + "\">" +
                                "<FlowRate>" + fltFlow.ToString(NumberFormatInfo.InvariantInfo) + "</FlowRate>" +
                                "<CompositionA>" + fltCompA.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionA>" +
                                "<CompositionB>" + fltCompB.ToString(NumberFormatInfo.InvariantInfo) + "</CompositionB>" +
                                "<SolventA>" + solventOneChoice + "</SolventA>" +
                                "<SolventB>" + solventTwoChoice + "</SolventB>" +
                             "</SetFlowParameters>";
                }

                return result;
            }
        }

        /// <summary>
        /// Loads a settings object into the fields. B is not stored, so it is derived as 100 minus
        /// A. Text is written through Text in the AcquityResources numeric format rather than
        /// through InvariantText.
        /// </summary>
        public void Apply(BSMStartupParameters settings)
        {
            float fltCompB = (100.0F - settings.finalCompositionA);
            flowBox.Text = settings.finalFlowRate.ToString("F3", AcquityResources.NumericFormat);
            pctBox1.Text = settings.finalCompositionA.ToString("F2", AcquityResources.NumericFormat);
            pctBox2.Text = fltCompB.ToString("F2", AcquityResources.NumericFormat);
            // Settings hold 1-based solvent numbers, so 1 selects index 0.
            solventBoxA.SelectedIndex = settings.finalSolventA - 1;
            solventBoxB.SelectedIndex = settings.finalSolventB - 1;

            if (WantsRampAndPressure)
            {
                rampBox.Text = settings.flowRamp.ToString("F2", AcquityResources.NumericFormat);
                string pressureFormat = "F" + Globals.PressurePrecision.ToString();
                // The stored pressure is multiplied by the conversion factor for display. For
                // example, 1000 with a factor of 2 and precision 0 shows "2000".
                float fltPressure = (float)(settings.maxPressure * Globals.PressureConversionFactor);
                maxPressureBox.Text = fltPressure.ToString(pressureFormat, AcquityResources.NumericFormat);
                maxPressureUnits.Text = Globals.PressureUnits;
                maxPressureBox.DecimalPlaces = (short)Globals.PressurePrecision;
            }
        }

        /// <summary>
        /// The inverse of Apply. Composition B and the solvent lists' texts are not saved; only A
        /// and the 1-based selections are.
        /// </summary>
        public void Retrieve(BSMStartupParameters settings)
        {
            settings.finalFlowRate = Convert.ToSingle(flowBox.Text, AcquityResources.NumericFormat);
            settings.finalCompositionA = Convert.ToSingle(pctBox1.Text, AcquityResources.NumericFormat);
            settings.finalSolventA = solventBoxA.SelectedIndex + 1;
            settings.finalSolventB = solventBoxB.SelectedIndex + 1;

            if (WantsRampAndPressure)
            {
                settings.flowRamp = Convert.ToSingle(rampBox.Text, AcquityResources.NumericFormat);
                float pressure = Convert.ToSingle(maxPressureBox.Text, AcquityResources.NumericFormat);
                // Division and truncation undo Apply's scaling. For example, "2001" with a factor
                // of 2 stores 1000, so a displayed value that is not an exact multiple loses its
                // fraction.
                settings.maxPressure = (int)(pressure / Globals.PressureConversionFactor);
            }
        }

        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public bool IgnoreModified
        {
            set { this.ignoreModified = value; }
        }

        /// <summary>
        /// Wired in InitializeComponent only to the TextChanged events of the flow box and the two
        /// percent boxes. Solvent, ramp and pressure edits do not mark the control as modified.
        /// </summary>
        private void SetModified(object sender, EventArgs e)
        {
            if (!ignoreModified)
            {
                Modified = true;
                OnChangesMade(e);
            }
        }

        private void OnChangesMade(EventArgs e)
        {
            if (ChangesMade != null)
                ChangesMade(this, e);
        }

        public event FlowModifiedEventHandler ChangesMade;

        /// <summary>
        /// The setter swaps the pressure trio for the duration trio. When catalog mode is on, the
        /// duration controls are moved onto the pressure controls' positions.
        /// </summary>
        public bool ColumnCatalogMode
        {
            get
            { 
                return this.columnCatalogMode; 
            }

            set 
            { 
                columnCatalogMode = value;
                // Set defaults for shared components
                bool visible = !columnCatalogMode;
                this.maxPressureLabel.Visible = visible;
                this.maxPressureBox.Visible = visible;
                this.maxPressureUnits.Visible = visible;

                visible = columnCatalogMode;
                this.durationChoice.Visible = visible;
                this.durationBox.Visible = visible;
                this.durationUnits.Visible = visible;

                if (columnCatalogMode)
                {
                    // Map these components to the location of the max pressure components so they do not appear
                    // to move when the tabs are switched.
                    this.durationChoice.Location = this.maxPressureLabel.Location;
                    this.durationBox.Location = this.maxPressureBox.Location;
                    this.durationUnits.Location = this.maxPressureUnits.Location;
                }
            }
        }

        /// <summary>
        /// The getter returns raw box values in A, B order. The setter ignores any array whose
        /// length is not 2, and it does not check that the values sum to 100.
        /// </summary>
        public float[] Composition
        {
            get
            {
                float[] result = new float[2];
                result[0] = pctBox1.Value;
                result[1] = pctBox2.Value;
                return result;
            }

            set
            {
                if (value.Length == 2)
                {
                    pctBox1.Value = value[0];
                    pctBox2.Value = value[1];
                }
            }

        }

        /// <summary>
        /// Uses raw 0-based list indices, unlike Xml, SetFlow and Retrieve, which add one.
        /// </summary>
        public int[] SolventSelect
        {
            get
            {
                int[] result = new int[2];
                result[0] = solventBoxA.SelectedIndex;
                result[1] = solventBoxB.SelectedIndex;
                return result;
            }

            set
            {
                if (value.Length == 2)
                {
                    solventBoxA.SelectedIndex = value[0];
                    solventBoxB.SelectedIndex = value[1];
                }
            }
        }

        /// <summary>
        /// Float views of the same boxes that the string FlowRamp and MaxPressure properties expose
        /// as invariant text.
        /// </summary>
        float IFlowControlAMT.FlowRamp
        {
            get
            {
                return this.rampBox.Value;
            }
            set
            {
                this.rampBox.Value = value;
            }
        }

        public float FlowRate
        {
            get
            {
                return this.flowBox.Value;
            }
            set
            {
                this.flowBox.Value = value;
            }
        }

        float IFlowControlAMT.MaxPressure
        {
            get
            {
                return this.maxPressureBox.Value;
            }
            set
            {
                this.maxPressureBox.Value = value;
            }
        }

        public float Duration
        {
            get
            {
                return this.durationBox.Value;
            }
            set
            {
                this.durationBox.Value = value;
            }
        }

        /// <summary>
        /// A selection that is not a defined enum value, including -1 for no selection, reads as
        /// value 0.
        /// </summary>
        public FlowParameters.VolumeMode VolumeMode
        {
            get
            {
                int select = this.durationChoice.SelectedIndex;

                if (!Enum.IsDefined(typeof(FlowParameters.VolumeMode), select))
                    select = 0;

                return (FlowParameters.VolumeMode)select;
            }
            set
            {
                this.durationChoice.SelectedIndex = (int)value;
            }
        }

        /// <summary>
        /// The setter re-runs OnEnabledChanged so the new flag reaches the child boxes at once.
        /// </summary>
        public bool ReadOnly
        {
            get { return this.readOnly; }
            set 
            {  
                readOnly = value;
                OnEnabledChanged(null);
            }
        }

        /// <summary>
        /// Text boxes take ReadOnly, while the solvent lists are disabled instead. Ramp, pressure
        /// and duration are only touched when WantsRampAndPressure is true; otherwise they keep the
        /// designer's ReadOnly = true.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);


            pctBox1.ReadOnly = ReadOnly;
            pctBox2.ReadOnly = ReadOnly;

            solventBoxA.Enabled = !ReadOnly;
            solventBoxB.Enabled = !ReadOnly;

            flowBox.ReadOnly = ReadOnly;

            if (WantsRampAndPressure)
            {
                rampBox.ReadOnly = ReadOnly;
                maxPressureBox.ReadOnly = ReadOnly;
                durationBox.ReadOnly = readOnly;
            }

            this.Invalidate();
        }

        public void BeginEdit()
        {
            // Do nothing since we don't need to access the IF API since this will be handled by the advanced options dialog
        }

        public void EndEdit()
        {
            // Do nothing since we don't need to access the IF API since this will be handled by the advanced options dialog
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Positions and texts come from the control's resources, and
        /// the flow and percent boxes are wired to SetModified and to the two Validating handlers
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityBSMFlowControl));
            this.durationUnits = new ConsoleLabel();
            this.durationChoice = new ConsoleDropdown();
            this.durationBox = new ConsoleTextBox2();
            this.maxPressureUnits = new ConsoleLabel();
            this.rampBoxUnits = new ConsoleLabel();
            this.maxPressureBox = new ConsoleTextBox2();
            this.rampBox = new ConsoleTextBox2();
            this.maxPressureLabel = new ConsoleLabel();
            this.rampBoxLabel = new ConsoleLabel();
            this.solventBoxB = new ConsoleDropdown();
            this.pctBox2 = new ConsoleTextBox2();
            this.pctBox1 = new ConsoleTextBox2();
            this.flowBox = new ConsoleTextBox2();
            this.flowUnitsLabel = new ConsoleLabel();
            this.label5 = new ConsoleLabel();
            this.solventALabel = new ConsoleLabel();
            this.label4 = new ConsoleLabel();
            this.solventBLabel = new ConsoleLabel();
            this.label3 = new ConsoleLabel();
            this.solventBoxA = new ConsoleDropdown();
            ((System.ComponentModel.ISupportInitialize)(this.durationUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationChoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rampBoxUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rampBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rampBoxLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventBoxB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowUnitsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventALabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventBLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventBoxA)).BeginInit();
            this.SuspendLayout();
            // 
            // durationUnits
            // 
            this.durationUnits.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.durationUnits.ConsoleBackStyle = BackgroundStyleType.Header;
            this.durationUnits.ConsoleFontStyle = FontStyleType.Body;
            this.durationUnits.DecimalPlaces = -1;
            this.durationUnits.Exclusive = false;
            resources.ApplyResources(this.durationUnits, "durationUnits");
            this.durationUnits.ForeColor = System.Drawing.Color.Navy;
            this.durationUnits.Name = "durationUnits";
            this.durationUnits.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.durationUnits.Offline = false;
            this.durationUnits.WordWrap = false;
            // 
            // durationChoice
            // 
            this.durationChoice.BackColor = System.Drawing.Color.White;
            this.durationChoice.ConsoleBackStyle = BackgroundStyleType.Edit;
            this.durationChoice.ConsoleFontStyle = FontStyleType.Body;
            this.durationChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.durationChoice.Exclusive = false;
            resources.ApplyResources(this.durationChoice, "durationChoice");
            this.durationChoice.ForeColor = System.Drawing.Color.Navy;
            this.durationChoice.FormattingEnabled = true;
            this.durationChoice.HasError = false;
            this.durationChoice.Images = null;
            this.durationChoice.Items.AddRange(new object[] {
            resources.GetString("durationChoice.Items"),
            resources.GetString("durationChoice.Items1"),
            resources.GetString("durationChoice.Items2")});
            this.durationChoice.Name = "durationChoice";
            this.durationChoice.Offline = false;
            this.durationChoice.ToolTip = "";
            // 
            // durationBox
            // 
            this.durationBox.BackColor = System.Drawing.Color.LightGray;
            this.durationBox.Exclusive = false;
            resources.ApplyResources(this.durationBox, "durationBox");
            this.durationBox.HasError = false;
            this.durationBox.InvariantText = "0.0";
            this.durationBox.Maximum = 15000F;
            this.durationBox.Minimum = 0F;
            this.durationBox.Name = "durationBox";
            this.durationBox.OffIsZero = false;
            this.durationBox.Offline = false;
            this.durationBox.ReadOnly = true;
            this.durationBox.ToolTip = "";
            this.durationBox.Value = 0F;
            // 
            // maxPressureUnits
            // 
            this.maxPressureUnits.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.maxPressureUnits.ConsoleBackStyle = BackgroundStyleType.Header;
            this.maxPressureUnits.ConsoleFontStyle = FontStyleType.Body;
            this.maxPressureUnits.DecimalPlaces = -1;
            this.maxPressureUnits.Exclusive = false;
            resources.ApplyResources(this.maxPressureUnits, "maxPressureUnits");
            this.maxPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.maxPressureUnits.Name = "maxPressureUnits";
            this.maxPressureUnits.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.maxPressureUnits.Offline = false;
            this.maxPressureUnits.WordWrap = false;
            // 
            // rampBoxUnits
            // 
            this.rampBoxUnits.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.rampBoxUnits.ConsoleBackStyle = BackgroundStyleType.Header;
            this.rampBoxUnits.ConsoleFontStyle = FontStyleType.Body;
            this.rampBoxUnits.DecimalPlaces = -1;
            this.rampBoxUnits.Exclusive = false;
            resources.ApplyResources(this.rampBoxUnits, "rampBoxUnits");
            this.rampBoxUnits.ForeColor = System.Drawing.Color.Navy;
            this.rampBoxUnits.Name = "rampBoxUnits";
            this.rampBoxUnits.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.rampBoxUnits.Offline = false;
            this.rampBoxUnits.WordWrap = false;
            // 
            // maxPressureBox
            // 
            this.maxPressureBox.BackColor = System.Drawing.Color.LightGray;
            this.maxPressureBox.DecimalPlaces = 0;
            this.maxPressureBox.Exclusive = false;
            resources.ApplyResources(this.maxPressureBox, "maxPressureBox");
            this.maxPressureBox.ForeColor = System.Drawing.Color.Navy;
            this.maxPressureBox.HasError = false;
            this.maxPressureBox.InvariantText = "0";
            this.maxPressureBox.Maximum = 15000F;
            this.maxPressureBox.Minimum = 0F;
            this.maxPressureBox.Name = "maxPressureBox";
            this.maxPressureBox.OffIsZero = false;
            this.maxPressureBox.Offline = false;
            this.maxPressureBox.ReadOnly = true;
            this.maxPressureBox.ToolTip = "";
            this.maxPressureBox.Value = 0F;
            // 
            // rampBox
            // 
            this.rampBox.BackColor = System.Drawing.Color.LightGray;
            this.rampBox.DecimalPlaces = 2;
            this.rampBox.Exclusive = false;
            resources.ApplyResources(this.rampBox, "rampBox");
            this.rampBox.ForeColor = System.Drawing.Color.Navy;
            this.rampBox.HasError = false;
            this.rampBox.InvariantText = "0.00";
            this.rampBox.Maximum = 30F;
            this.rampBox.Minimum = 0.01F;
            this.rampBox.Name = "rampBox";
            this.rampBox.OffIsZero = false;
            this.rampBox.Offline = false;
            this.rampBox.ReadOnly = true;
            this.rampBox.ToolTip = "";
            this.rampBox.Value = 0F;
            // 
            // maxPressureLabel
            // 
            this.maxPressureLabel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.maxPressureLabel.ConsoleBackStyle = BackgroundStyleType.Header;
            this.maxPressureLabel.ConsoleFontStyle = FontStyleType.BodyBold;
            this.maxPressureLabel.DecimalPlaces = -1;
            this.maxPressureLabel.Exclusive = false;
            resources.ApplyResources(this.maxPressureLabel, "maxPressureLabel");
            this.maxPressureLabel.ForeColor = System.Drawing.Color.Navy;
            this.maxPressureLabel.Name = "maxPressureLabel";
            this.maxPressureLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.maxPressureLabel.Offline = false;
            this.maxPressureLabel.WordWrap = false;
            // 
            // rampBoxLabel
            // 
            this.rampBoxLabel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.rampBoxLabel.ConsoleBackStyle = BackgroundStyleType.Header;
            this.rampBoxLabel.ConsoleFontStyle = FontStyleType.BodyBold;
            this.rampBoxLabel.DecimalPlaces = -1;
            this.rampBoxLabel.Exclusive = false;
            resources.ApplyResources(this.rampBoxLabel, "rampBoxLabel");
            this.rampBoxLabel.ForeColor = System.Drawing.Color.Navy;
            this.rampBoxLabel.Name = "rampBoxLabel";
            this.rampBoxLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.rampBoxLabel.Offline = false;
            this.rampBoxLabel.WordWrap = false;
            // 
            // solventBoxB
            // 
            this.solventBoxB.BackColor = System.Drawing.Color.White;
            this.solventBoxB.ConsoleBackStyle = BackgroundStyleType.Edit;
            this.solventBoxB.ConsoleFontStyle = FontStyleType.Body;
            this.solventBoxB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.solventBoxB.Exclusive = false;
            resources.ApplyResources(this.solventBoxB, "solventBoxB");
            this.solventBoxB.ForeColor = System.Drawing.Color.Navy;
            this.solventBoxB.HasError = false;
            this.solventBoxB.Images = null;
            this.solventBoxB.Name = "solventBoxB";
            this.solventBoxB.Offline = false;
            this.solventBoxB.ToolTip = "";
            // 
            // pctBox2
            // 
            this.pctBox2.BackColor = System.Drawing.Color.LightGray;
            this.pctBox2.Exclusive = false;
            resources.ApplyResources(this.pctBox2, "pctBox2");
            this.pctBox2.ForeColor = System.Drawing.Color.Navy;
            this.pctBox2.HasError = false;
            this.pctBox2.InvariantText = "0.0";
            this.pctBox2.Maximum = 100F;
            this.pctBox2.Minimum = 0F;
            this.pctBox2.Name = "pctBox2";
            this.pctBox2.OffIsZero = false;
            this.pctBox2.Offline = false;
            this.pctBox2.ReadOnly = true;
            this.pctBox2.ToolTip = "";
            this.pctBox2.Value = 0F;
            this.pctBox2.TextChanged += new System.EventHandler(this.SetModified);
            this.pctBox2.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox2_Validating);
            // 
            // pctBox1
            // 
            this.pctBox1.BackColor = System.Drawing.Color.LightGray;
            this.pctBox1.Exclusive = false;
            resources.ApplyResources(this.pctBox1, "pctBox1");
            this.pctBox1.ForeColor = System.Drawing.Color.Navy;
            this.pctBox1.HasError = false;
            this.pctBox1.InvariantText = "100.0";
            this.pctBox1.Maximum = 100F;
            this.pctBox1.Minimum = 0F;
            this.pctBox1.Name = "pctBox1";
            this.pctBox1.OffIsZero = false;
            this.pctBox1.Offline = false;
            this.pctBox1.ReadOnly = true;
            this.pctBox1.ToolTip = "";
            this.pctBox1.Value = 100F;
            this.pctBox1.TextChanged += new System.EventHandler(this.SetModified);
            this.pctBox1.Validating += new System.ComponentModel.CancelEventHandler(this.pctBox1_Validating);
            // 
            // flowBox
            // 
            this.flowBox.BackColor = System.Drawing.Color.LightGray;
            this.flowBox.DecimalPlaces = 3;
            this.flowBox.Exclusive = false;
            resources.ApplyResources(this.flowBox, "flowBox");
            this.flowBox.ForeColor = System.Drawing.Color.Navy;
            this.flowBox.HasError = false;
            this.flowBox.InvariantText = "1.000";
            this.flowBox.Maximum = 2F;
            this.flowBox.Minimum = 0F;
            this.flowBox.Name = "flowBox";
            this.flowBox.OffIsZero = false;
            this.flowBox.Offline = false;
            this.flowBox.ReadOnly = true;
            this.flowBox.ToolTip = "";
            this.flowBox.Value = 1F;
            this.flowBox.TextChanged += new System.EventHandler(this.SetModified);
            // 
            // flowUnitsLabel
            // 
            this.flowUnitsLabel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.flowUnitsLabel.ConsoleBackStyle = BackgroundStyleType.Header;
            this.flowUnitsLabel.ConsoleFontStyle = FontStyleType.Body;
            this.flowUnitsLabel.DecimalPlaces = -1;
            this.flowUnitsLabel.Exclusive = false;
            resources.ApplyResources(this.flowUnitsLabel, "flowUnitsLabel");
            this.flowUnitsLabel.ForeColor = System.Drawing.Color.Navy;
            this.flowUnitsLabel.Name = "flowUnitsLabel";
            this.flowUnitsLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.flowUnitsLabel.Offline = false;
            this.flowUnitsLabel.WordWrap = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.label5.ConsoleBackStyle = BackgroundStyleType.Header;
            this.label5.ConsoleFontStyle = FontStyleType.BodyBold;
            this.label5.DecimalPlaces = -1;
            this.label5.Exclusive = false;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Name = "label5";
            this.label5.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.label5.Offline = false;
            this.label5.WordWrap = false;
            // 
            // solventALabel
            // 
            this.solventALabel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.solventALabel.ConsoleBackStyle = BackgroundStyleType.Header;
            this.solventALabel.ConsoleFontStyle = FontStyleType.BodyBold;
            this.solventALabel.DecimalPlaces = -1;
            this.solventALabel.Exclusive = false;
            resources.ApplyResources(this.solventALabel, "solventALabel");
            this.solventALabel.ForeColor = System.Drawing.Color.Navy;
            this.solventALabel.Name = "solventALabel";
            this.solventALabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.solventALabel.Offline = false;
            this.solventALabel.WordWrap = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.label4.ConsoleBackStyle = BackgroundStyleType.Header;
            this.label4.ConsoleFontStyle = FontStyleType.Body;
            this.label4.DecimalPlaces = -1;
            this.label4.Exclusive = false;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Name = "label4";
            this.label4.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.label4.Offline = false;
            this.label4.WordWrap = false;
            // 
            // solventBLabel
            // 
            this.solventBLabel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.solventBLabel.ConsoleBackStyle = BackgroundStyleType.Header;
            this.solventBLabel.ConsoleFontStyle = FontStyleType.BodyBold;
            this.solventBLabel.DecimalPlaces = -1;
            this.solventBLabel.Exclusive = false;
            resources.ApplyResources(this.solventBLabel, "solventBLabel");
            this.solventBLabel.ForeColor = System.Drawing.Color.Navy;
            this.solventBLabel.Name = "solventBLabel";
            this.solventBLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.solventBLabel.Offline = false;
            this.solventBLabel.WordWrap = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.label3.ConsoleBackStyle = BackgroundStyleType.Header;
            this.label3.ConsoleFontStyle = FontStyleType.Body;
            this.label3.DecimalPlaces = -1;
            this.label3.Exclusive = false;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Name = "label3";
            this.label3.NumericFormat = ConsoleLabel.NumericFormatEnum.Fixed;
            this.label3.Offline = false;
            this.label3.WordWrap = false;
            // 
            // solventBoxA
            // 
            this.solventBoxA.BackColor = System.Drawing.Color.White;
            this.solventBoxA.ConsoleBackStyle = BackgroundStyleType.Edit;
            this.solventBoxA.ConsoleFontStyle = FontStyleType.Body;
            this.solventBoxA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.solventBoxA.Exclusive = false;
            resources.ApplyResources(this.solventBoxA, "solventBoxA");
            this.solventBoxA.ForeColor = System.Drawing.Color.Navy;
            this.solventBoxA.HasError = false;
            this.solventBoxA.Images = null;
            this.solventBoxA.Name = "solventBoxA";
            this.solventBoxA.Offline = false;
            this.solventBoxA.ToolTip = "";
            // 
            // AcquityBSMFlowControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.durationUnits);
            this.Controls.Add(this.durationChoice);
            this.Controls.Add(this.rampBox);
            this.Controls.Add(this.durationBox);
            this.Controls.Add(this.solventBoxA);
            this.Controls.Add(this.maxPressureUnits);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rampBoxUnits);
            this.Controls.Add(this.solventBLabel);
            this.Controls.Add(this.maxPressureBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.solventALabel);
            this.Controls.Add(this.maxPressureLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rampBoxLabel);
            this.Controls.Add(this.flowUnitsLabel);
            this.Controls.Add(this.solventBoxB);
            this.Controls.Add(this.flowBox);
            this.Controls.Add(this.pctBox2);
            this.Controls.Add(this.pctBox1);
            this.Name = "AcquityBSMFlowControl";
            ((System.ComponentModel.ISupportInitialize)(this.durationUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationChoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rampBoxUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rampBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rampBoxLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventBoxB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowUnitsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventALabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventBLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventBoxA)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
