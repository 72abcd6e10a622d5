/*
 * Shows the BSM flow dialog, either to set flow interactively or to edit startup flow values held
 * in XML. Both paths need the protected iRemoteBSM connection, which this class never assigns;
 * ShowSetFlow checks it for null and the startup path does not. The startup path converts four
 * Final* values from the XML root into the strings and labels the form uses, shows the form
 * modally, and on OK writes the edited values back into the same document.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
	public class BSMFormManagerBase
	{
        protected IRemoteBSM iRemoteBSM = null;

        /// <summary>
        /// Returns false without showing anything when no remote is set. Otherwise it returns the
        /// result of the form's ShowSetFlow, with focus naming the input to start on.
        /// </summary>
        public virtual bool ShowSetFlow(BSMFlowForm.Input focus)
        {
            if (iRemoteBSM != null)
            {
                BSMFlowForm form = new BSMFlowForm(iRemoteBSM);
                form.Nano = iRemoteBSM.IsNanoPump;
                return form.ShowSetFlow(focus);
            }
            else
                return false;
        }

        /// <summary>
        /// Precondition: iRemoteBSM is non-null, and the root has FinalFlowRate, FinalSolventA,
        /// FinalSolventB and FinalCompositionA children. If an element is missing, the indexer
        /// returns null and reading its InnerText throws. outputXml stays null unless the user
        /// closes with OK.
        /// </summary>
        public virtual void ShowBSMFlowFormForStartup(string inputXml, out string outputXml)
        {
            outputXml = null;

            XmlDocument xmlDocument = new XmlDocument();

            // Without input XML the form starts from the default startup values.
            xmlDocument.LoadXml(inputXml ?? new BSMStartupParameters().ToString());
            XmlElement xmlElement = xmlDocument.DocumentElement;

            BSMFlowForm flowForm = new BSMFlowForm(iRemoteBSM);
            flowForm.Nano = iRemoteBSM.IsNanoPump;

            // Save the startup values
            flowForm.Flow = Convert.ToSingle(xmlElement["FinalFlowRate"].InnerText, AcquityResources.NumericFormat).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            int SolA = Convert.ToInt32(xmlElement["FinalSolventA"].InnerText);
            // A stored 2 picks the A2 label and any other number, such as 1 or 0, picks A1. On OK
            // the label is mapped back, so a stored 0 returns as 1.
            flowForm.SolventA = (SolA == 2) ? Resources.GetString("BSMFlowForm_A2") : Resources.GetString("BSMFlowForm_A1");
            int SolB = Convert.ToInt32(xmlElement["FinalSolventB"].InnerText);
            flowForm.SolventB = (SolB == 2) ? Resources.GetString("BSMFlowForm_B2") : Resources.GetString("BSMFlowForm_B1");
            flowForm.Pct1 = Convert.ToSingle(xmlElement["FinalCompositionA"].InnerText, AcquityResources.NumericFormat).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            // let's calculate it again to be safe
            float a = Convert.ToSingle(flowForm.Pct1, System.Globalization.NumberFormatInfo.InvariantInfo);
            // Percent B is derived rather than read: a FinalCompositionA of 35 gives a Pct2 of
            // "65". Only FinalCompositionA is written back.
            float b = 100 - a;
            flowForm.Pct2 = Convert.ToString(b, System.Globalization.NumberFormatInfo.InvariantInfo);

            // flexible focus implementation
            if (xmlElement.HasAttribute("Focus"))
            {
                XmlAttribute xmlAttribute = xmlElement.Attributes["Focus"];
                // An unrecognized value falls back to Flow. With no Focus attribute, DefaultInput
                // is not assigned.
                switch (xmlAttribute.InnerText)
                {
                    case "pct1Box":
                        flowForm.DefaultInput = BSMFlowForm.Input.PercentA;
                        break;
                    case "pct2Box":
                        flowForm.DefaultInput = BSMFlowForm.Input.PercentB;
                        break;
                    case "solvent1":
                        flowForm.DefaultInput = BSMFlowForm.Input.SolventA;
                        break;
                    case "solvent2":
                        flowForm.DefaultInput = BSMFlowForm.Input.SolventB;
                        break;
                    default:
                        flowForm.DefaultInput = BSMFlowForm.Input.Flow;
                        break;
                }
            }
            if (flowForm.ShowDialog() == DialogResult.OK)
            {
                // Get the edited values
                xmlElement["FinalFlowRate"].InnerText = Convert.ToSingle(flowForm.Flow, System.Globalization.NumberFormatInfo.InvariantInfo).ToString(AcquityResources.NumericFormat);
                xmlElement["FinalSolventA"].InnerText = (flowForm.SolventA == Resources.GetString("BSMFlowForm_A2")) ? "2" : "1";
                xmlElement["FinalSolventB"].InnerText = (flowForm.SolventB == Resources.GetString("BSMFlowForm_B2")) ? "2" : "1";
                // Results are formatted with AcquityResources.NumericFormat, the same format the
                // input was parsed with.
                xmlElement["FinalCompositionA"].InnerText = Convert.ToSingle(flowForm.Pct1, System.Globalization.NumberFormatInfo.InvariantInfo).ToString(AcquityResources.NumericFormat);
                // The output is the whole input document, including any Focus attribute, with the
                // four values replaced.
                outputXml = xmlDocument.OuterXml;
            }
        }
	}
}
