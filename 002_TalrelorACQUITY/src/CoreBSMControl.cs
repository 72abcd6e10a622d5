using System;
using System.Windows.Forms;
using System.Xml;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// This control provides an example of controlling an instrument.
    /// </summary>
    public partial class CoreBSMControl : Talrelor.ACQUITY.CompactUtilities.UpdatingPageControl
    {
        #region Variables

        /// <summary>
        /// Used by the page interface to toggle the text of the seal wash menu item.
        /// </summary>
        private bool isSealWashActive;
        /// <summary>
        /// Read-only to the menu code. Only UpdateControls sets it, so it stays false until a
        /// status document has been parsed.
        /// </summary>
        public bool IsSealWashActive
        {
            get { return isSealWashActive; }
        }

        /// <summary>
        /// Used by the page interface to change the prime solvents menu item.
        /// </summary>
        private bool isPriming;
        public bool IsPriming
        {
            get { return isPriming; }
        }

        #endregion Variables

        /// <summary>
        /// Constructor.
        /// </summary>
        public CoreBSMControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the page with the defaults read from the instrument.
        /// </summary>
        /// <returns>True if successful, false otherwise.</returns>
        public override bool InitializeDefaults()
        {
            string defaults;

            // Any failure, whether in the service call or in applying the defaults, is reported
            // only as a false return.
            try
            {
                defaults = CoreBSMInterface.InstrumentControl.GetPageControlDefaultsXml(SystemName, Identity.LCCMainControlName);

                // Controls may only be touched on the thread that created them. Off that thread
                // the update is marshalled with Invoke, which waits for it to finish.
                if (InvokeRequired)
                {
                    this.Invoke(new UpdateUserControlsDelegate(UpdateUserControls), defaults);
                }
                else
                {
                    UpdateUserControls(defaults);
                }

                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// This method set up instrument specific variables passed in with the 
        /// XmlNode.  That Xml document will be handed back the controls when
        /// they are updating its members.  For example, if all solvent line names are 
        /// passed in then the controls can update their solvent names as appropriate.
        /// </summary>
        /// <param name="xn"> The user parameters xml node document.</param>
        public override void instrumentSpecificUpdate(ref XmlNode xn)
        {
            string statusXml = CoreBSMInterface.InstrumentControl.GetControlStatusXml(SystemName);

            if (statusXml != null)
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, DTDs and external entities named in the status text are never
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(statusXml);
                xn = xmlDoc;
            }
        }

        /// <summary>
        /// Performs control-specific actions during an update cycle.
        /// </summary>
        /// <param name="statusXMLNode">An XML node representing
        ///                             the status of the control via
        ///                             the selected instrument</param>
        public override void UpdateControls(object statusXMLNode)
        {
            try
            {
                // If we don't have an xml node then there isn't much we can do.
                if (statusXMLNode == null || !(statusXMLNode is XmlDocument))
                {
                    return;
                }

                XmlDocument doc = (XmlDocument)statusXMLNode;
                // Expects the root, then its first child, then GeneralStatus, then the flag
                // element. A missing element, or text other than True or False, throws. If the
                // second parse fails, the first flag has already been updated.
                this.isSealWashActive = Boolean.Parse(doc.DocumentElement.FirstChild["GeneralStatus"]["IsSealWashActive"].InnerText);
                this.isPriming = Boolean.Parse(doc.DocumentElement.FirstChild["GeneralStatus"]["IsPriming"].InnerText);
            }
            catch
            {
                ;
            }

            finally
            {
                // Runs even when the status is null or cannot be parsed, so the base controls
                // still refresh.
                base.UpdateControls(statusXMLNode);
            }
        }

        /// <summary>
        /// Called whenever the instrument is updated. When the change is not an
        /// acknowledgement, the entered flow parameters are sent to the instrument.
        /// </summary>
        public override void ApplyChanges(bool acknowledge)
        {
            if (!acknowledge)
            {
                // The pump line number is the last character of each selector's text, so a text
                // ending in 2 sends 2. Empty or non-numeric text throws here and is not caught.
                CoreBSMInterface.InstrumentControl.SetFlowParameters(SystemName,
                                                                     Convert.ToSingle(this.cwl_FlowStatus.Text),
                                                                     Convert.ToSingle(this.cwl_CompA.Text),
                                                                     Convert.ToSingle(this.cwl_CompB.Text),
                                                                     Convert.ToInt32(this.csl_PumpAStatus.Text.Substring(this.csl_PumpAStatus.Text.Length - 1)),
                                                                     Convert.ToInt32(this.csl_PumpBStatus.Text.Substring(this.csl_PumpBStatus.Text.Length - 1)));
            }
        }

        #region Event Handling

        private void lbl_CompA_ValueChanged(object sender, ControllerWritableLabel.ValueEventArgs e)
        {
            // Keeps A + B at 100: entering 30 for A forces B to 70.
            this.cwl_CompB.ForceText((100.0 - e.Value).ToString());
        }

        private void lbl_CompB_ValueChanged(object sender, ControllerWritableLabel.ValueEventArgs e)
        {
            this.cwl_CompA.ForceText((100.0 - e.Value).ToString());
        }

        #endregion Event Handling
    }
}
