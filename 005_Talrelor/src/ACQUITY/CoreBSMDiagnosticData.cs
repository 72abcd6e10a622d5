using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The pump's maintenance data (IRemoteBSM.GetDiagnosticData) for the maintenance summary.
    /// Parse keeps every value the pump reports, in its order; GetXml writes them as the summary's
    /// detail XML:
    /// <code>
    /// &lt;DiagnosticData Instrument="ACQ-BSM#123"&gt;
    ///   &lt;Item Id="LitersPumped" Name="(text of key CoreBSMDiagnosticData_LitersPumped)" Value="12.345" /&gt;
    /// &lt;/DiagnosticData&gt;
    /// </code>
    /// An item's Name is the text of the string key CoreBSMDiagnosticData_&lt;element&gt;, or the
    /// element name when the table has no such key.
    /// </summary>
    [ComVisible(false)]
    public class CoreBSMDiagnosticData
    {
        private readonly string instrumentId;
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public CoreBSMDiagnosticData(string instrumentId)
        {
            this.instrumentId = instrumentId;
        }

        /// <summary>
        /// Reads the child elements of the pump's diagnostic data root; empty XML leaves no items.
        /// Malformed XML throws.
        /// </summary>
        public void Parse(string xml)
        {
            items.Clear();
            if (string.IsNullOrEmpty(xml))
                return;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                    items.Add(new KeyValuePair<string, string>(node.Name, node.InnerText.Trim()));
            }
        }

        public string GetXml()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter w = XmlWriter.Create(sb, settings))
            {
                w.WriteStartElement("DiagnosticData");
                w.WriteAttributeString("Instrument", instrumentId ?? "");
                foreach (KeyValuePair<string, string> item in items)
                {
                    w.WriteStartElement("Item");
                    w.WriteAttributeString("Id", item.Key);
                    w.WriteAttributeString("Name", Resources.GetString("CoreBSMDiagnosticData_" + item.Key) ?? item.Key);
                    w.WriteAttributeString("Value", item.Value);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            return sb.ToString();
        }
    }
}
