using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY;

namespace ConsoleHost
{
    /// <summary>
    /// The console's main window: the navigator tree on the left and the instrument pages in the
    /// MDI area.
    /// </summary>
    public class MainForm : Form
    {
        readonly RemoteBSM pump;
        readonly TreeView navigator = new TreeView { Dock = DockStyle.Left, Width = 220 };
        readonly StatusStrip statusBar = new StatusStrip();
        readonly ToolStripStatusLabel statusText = new ToolStripStatusLabel();
        readonly Timer timer = new Timer { Interval = 1000 };

        public MainForm(RemoteBSM pump)
        {
            this.pump = pump;
            Text = "Console";
            IsMdiContainer = true;
            Size = new Size(1200, 800);
            navigator.Nodes.Add(new TreeNode(pump.Name));
            statusBar.Items.Add(statusText);
            Controls.Add(navigator);
            Controls.Add(statusBar);
            timer.Tick += (s, e) => ShowStatus();
            timer.Start();
        }

        void ShowStatus()
        {
            string xml = pump.PumpStatusXml;
            if (string.IsNullOrEmpty(xml))
                return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement s = doc.DocumentElement;
            statusText.Text = string.Format("{0}: {1}, {2} {3}, {4} {5}", pump.Name, s["State"].InnerText,
                s["Flow"].InnerText, s["FlowUnits"].InnerText, s["Pressure"].InnerText, Globals.PressureUnits);
        }
    }
}
