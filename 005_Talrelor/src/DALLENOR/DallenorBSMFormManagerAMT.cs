/*
 * Builds and supplies the startup and setup user interface for a binary solvent manager. LoadForms
 * creates the top, schematic and performance MDI forms once under a lock and routes their toolbar
 * clicks to showSystem. The flow dialogs take their values from the remote instrument or from
 * startup XML. PersistStartupSettings and DefaultStartupSettings move BSMStartupParameters between
 * XML, the remote startup store, the prime control and the single cached equilibration control, so
 * all of them act on the same control instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// DallenorBSMFormManagerAMT for AMT accessed by the Startup instrument setup form
    /// </summary>
    public class DallenorBSMFormManagerAMT : BSMFormManagerAMT
    {
        /// <summary>
        /// Load all forms
        /// </summary>
        public override void LoadForms()
        {
            // IParentForm is used to determine System UI Fluidics configuration.
            if (firstPass)
                this.iParentForm = parentForm as IParentForm;

            #region synchronized
            // Lazy creation sits inside the lock so that concurrent calls cannot build a form
            // twice. Each null check lets a later call recreate only the forms that are still
            // missing.
            lock (syncObject)
            {
                // create form first time through
                if (bsmTopForm == null)
                {
                    // The top form is created first because the schematic and performance forms
                    // below take it as a constructor argument.
                    this.bsmTopForm = new DallenorBSMTopForm(this.iRemoteBSM);
                    this.bsmTopForm.MdiParent = this.parentForm;
                    this.bsmTopForm.Dock = DockStyle.Fill;

                    // Toolbar clicks on all three forms go to the same showSystem handler.
                    this.bsmTopForm.toolbar.ToolButtonClick += new EventHandler(this.showSystem);
                }

                if (bsmSchematicForm == null)
                {
                    this.bsmSchematicForm = new CoreBSMSchematicForm(this.iRemoteBSM, this.bsmTopForm);
                    this.bsmSchematicForm.MdiParent = this.parentForm;
                    this.bsmSchematicForm.Dock = DockStyle.Fill;

                    this.bsmSchematicForm.toolbar.ToolButtonClick += new EventHandler(this.showSystem);
                    // Add Click Methods for Visa Autosampler module onClick.
                    this.bsmSchematicForm.VistaAutosampler.Click += new EventHandler(this.showPage);
                }

                if (bsmPerformanceForm == null)
                {
                    this.bsmPerformanceForm = new BSMPerformanceForm(this.iRemoteBSM, this.bsmTopForm);
                    this.bsmPerformanceForm.MdiParent = this.parentForm;
                    this.bsmPerformanceForm.Dock = DockStyle.Fill;

                    this.bsmPerformanceForm.toolbar.ToolButtonClick += new EventHandler(this.showSystem);
                }
                #endregion

            }
            // Cleared after the first call, so iParentForm is captured from parentForm only once.
            this.firstPass = false;
        }

        /// <summary>
        /// Equilibration user control for startup
        /// </summary>
        public override UserControl EquilControl
        {
            get
            {
                // Created once and reused. PersistStartupSettings casts it to
                // DallenorBSMFlowControl, which matches the type created here.
                if (this.bsmEquilControl == null)
                    this.bsmEquilControl = new DallenorBSMFlowControl();
                return this.bsmEquilControl;
            }
        }

        /// <summary>
        /// Create flow form
        /// </summary>
        public override Form FlowForm
        {
            get
            {
                // Each read returns a new form, so callers get a fresh dialog and the manager
                // keeps no reference to it.
                return new DallenorBSMFlowForm(this.iRemoteBSM);
            }
        }

        /// <summary>
        /// show form
        /// </summary>
        /// <param name="focus"></param>
        public override bool ShowSetFlow(BSMFlowForm.Input focus)
        {
            // Stays false when there is no remote instrument, so the dialog is never shown in that
            // case.
            bool rtn = false;

            if (this.iRemoteBSM != null)
            {
                DallenorBSMFlowForm flowForm = new DallenorBSMFlowForm(this.iRemoteBSM);
                // The nano flag is copied from the instrument before showing, so the form can
                // adapt to a nano pump.
                flowForm.Nano = this.iRemoteBSM.IsNanoPump;

                // The result of the dialog is passed straight back to the caller.
                rtn = flowForm.ShowSetFlow(focus);
            }

            return rtn;
        }

        /// <summary>
        /// show form for Advanced setttings use
        /// </summary>
        /// <param name="inputXml"></param>
        /// <param name="outputXml"></param>
        public override void ShowBSMFlowFormForStartup(string inputXml, out string outputXml)
        {
            // Stays null unless the user confirms with OK, which lets callers detect a cancelled
            // dialog.
            outputXml = null;
            XmlDocument doc = new XmlDocument();

            // Without input XML the form starts from the default startup values.
            doc.LoadXml(inputXml ?? new BSMStartupParameters().ToString());
            XmlElement inputNode = doc.DocumentElement;

            BSMFlowForm frm = new BSMFlowForm(this.iRemoteBSM);
            frm.Nano = this.iRemoteBSM.IsNanoPump;
            frm.Flow = Convert.ToSingle(inputNode["FinalFlowRate"].InnerText,
                AcquityResources.NumericFormat).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            int s = Convert.ToInt32(inputNode["FinalSolventA"].InnerText);
            // A stored 2 selects the A2 solvent label, and any other number selects A1.
            frm.SolventA = (s == 2) ? Resources.GetString("BSMFlowForm_A2") : Resources.GetString("BSMFlowForm_A1");

            s = Convert.ToInt32(inputNode["FinalSolventB"].InnerText);
            frm.SolventB = (s == 2) ? Resources.GetString("BSMFlowForm_B2") : Resources.GetString("BSMFlowForm_B1");

            frm.Pct1 = Convert.ToSingle(inputNode["FinalCompositionA"].InnerText, AcquityResources.NumericFormat).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            // Percent B is derived as the complement of A. For example, a FinalCompositionA of 30
            // gives a Pct1 of "30" and a Pct2 of "70".
            float a = Convert.ToSingle(frm.Pct1, System.Globalization.NumberFormatInfo.InvariantInfo);
            float b = 100f - a;
            frm.Pct2 = Convert.ToString(b, System.Globalization.NumberFormatInfo.InvariantInfo);

            // Without a Focus attribute, DefaultInput is left at the form's own default.
            if (inputNode.HasAttribute("Focus"))
            {
                XmlAttribute focus = inputNode.Attributes["Focus"];

                switch (focus.InnerText)
                {
                    case "pct1Box":
                        frm.DefaultInput = BSMFlowForm.Input.PercentA;
                        break;
                    case "pct2Box":
                        frm.DefaultInput = BSMFlowForm.Input.PercentB;
                        break;
                    case "solvent1":
                        frm.DefaultInput = BSMFlowForm.Input.SolventA;
                        break;
                    case "solvent2":
                        frm.DefaultInput = BSMFlowForm.Input.SolventB;
                        break;
                    // An unrecognised Focus value falls through to the flow box, the same as
                    // "flowBox".
                    case "flowBox":
                    default:
                        frm.DefaultInput = BSMFlowForm.Input.Flow;
                        break;
                }
            }

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                inputNode["FinalFlowRate"].InnerText = Convert.ToSingle(frm.Flow, System.Globalization.NumberFormatInfo.InvariantInfo).ToString(AcquityResources.NumericFormat);
                inputNode["FinalSolventA"].InnerText = (frm.SolventA == Resources.GetString("BSMFlowForm_A2")) ? "2" : "1";
                inputNode["FinalSolventB"].InnerText = (frm.SolventB == Resources.GetString("BSMFlowForm_B2")) ? "2" : "1";
                // Only composition A is written back, because B is always derived from it as 100
                // minus A.
                inputNode["FinalCompositionA"].InnerText = Convert.ToSingle(frm.Pct1, System.Globalization.NumberFormatInfo.InvariantInfo).ToString(AcquityResources.NumericFormat);

                // The whole document, including the Focus attribute and any other nodes, is
                // returned with only the four edited values changed.
                outputXml = doc.OuterXml;
            }
        }

        /// <summary>
        /// function to handle settings persistence
        /// </summary>
        /// <param name="toXml"></param>
        /// <returns></returns>
        public override string PersistStartupSettings(bool toXml, bool isAMT)
        {
            // Returns null when the remote BSM does not implement IRemoteStartup, and in that case
            // nothing is stored or applied.
            string xml = null;
            IRemoteStartup iRemoteStartup = iRemoteBSM as IRemoteStartup;

            if (iRemoteStartup != null)
            {
                if (toXml)
                {
                    // Saving starts from default parameters. The prime and equilibration controls
                    // then overwrite them with their current values, and the result is serialised
                    // and stored.
                    BSMStartupParameters parms = new BSMStartupParameters();
                    ((BSMPrimeControl)PrimeControl).Retrieve(parms);
                    ((DallenorBSMFlowControl)EquilControl).Retrieve(parms);

                    xml = parms.ToString();
                    iRemoteStartup.StoreSettings(isAMT, false, xml);
                }
                else
                {
                    // Restoring reads the stored XML and pushes it into both controls. The same
                    // XML is returned so the caller can use it.
                    xml = iRemoteStartup.RestoreSettings(isAMT, false);

                    BSMStartupParameters parms = new BSMStartupParameters(xml);
                    ((BSMPrimeControl)PrimeControl).Apply(parms);
                    ((DallenorBSMFlowControl)EquilControl).Apply(parms);
                }
            }
            return xml;
        }

        /// <summary>
        /// returns xml representing default values
        /// </summary>
        /// <returns></returns>
        public override string DefaultStartupSettings()
        {
            // Default parameters are pushed into the controls, resetting the UI, and the same
            // defaults are returned as XML.
            BSMStartupParameters parms = new BSMStartupParameters();
            ((BSMPrimeControl)PrimeControl).Apply(parms);
            ((DallenorBSMFlowControl)EquilControl).Apply(parms);
            return parms.ToString();
        }

        #region IFormManager Members

        /// <summary>
        /// Method to get a FlowControl Panel for the Chem Template Form.
        /// </summary>
        public override IParameterControl FlowControl
        {
            get
            {
                // Unlike EquilControl, this creates a new control on every read. The control's
                // Remote is set only when Instrument implements IInstrumentBase2; otherwise it is
                // null.
                DallenorBSMFlowControl flow = new DallenorBSMFlowControl();
                flow.Remote = this.Instrument as IInstrumentBase2;
                return flow;
            }
        }
        #endregion
    }
}
