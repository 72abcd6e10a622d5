// Stand-in for the maker's automated system (AMT) framework, which is not here: the flow diagram
// of an instrument, drawn with Northwoods Go. Nodes carry an image and ports, links show solvent
// flowing as moving dashes, labels show readings and call back when clicked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Northwoods.Go;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    // An instrument shown in the automated system's diagram; the system feeds it its status.
    public interface IAMTInstrument
    {
        string AutomationStatusXml { get; set; }
    }

    public interface IAMTFlowModule
    {
        AMTFlowModule FlowModule { get; }
    }

    // The automated system's window, which animates the diagrams.
    public interface IAMTFormManager
    {
        void RestartAnimation();
    }

    public class AMTUserInfo
    {
        public AMTUserInfo(IAMTInstrument instrument) { Instrument = instrument; }

        public IAMTInstrument Instrument { get; private set; }
    }

    // A node with an image, a name label and any number of ports.
    public class MultiPortNode : GoNode
    {
        public PointF offset; // the origin of the position saved in the diagram file

        public MultiPortNode(IAMTInstrument instrument, string name)
        {
            Name = name;
            UserObject = new AMTUserInfo(instrument);
        }

        public string Name { get; private set; }
        public GoImage Image { get { return Icon as GoImage; } }

        public void Initialize(Image icon, string toolTip, string label)
        {
            if (icon != null) Icon = new GoImage { Image = icon };
            ToolTipText = toolTip;
            Label.Text = label;
        }

        // A copy of the image at the given opacity (percent). Pixel by pixel: Mono's colour
        // matrix darkens the colours instead of the alpha.
        public Image SetOpacity(Image img, int percent)
        {
            Bitmap bmp = new Bitmap(img);
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                {
                    Color pixel = bmp.GetPixel(x, y);
                    bmp.SetPixel(x, y, Color.FromArgb(pixel.A * percent / 100, pixel));
                }
            return bmp;
        }

        // Scale the image to a width or height, keeping its proportions.
        public void SetWidth(float width) { RectangleF b = Icon.Bounds; Icon.Bounds = new RectangleF(b.Location, new SizeF(width, b.Height * width / b.Width)); }
        public void SetHeight(float height) { RectangleF b = Icon.Bounds; Icon.Bounds = new RectangleF(b.Location, new SizeF(b.Width * height / b.Height, height)); }

        // A port whose spot lies at the offset from the image's top left corner.
        public MultiPortNodePort AddPort(int index, SizeF offset, int spot)
        {
            MultiPortNodePort port = new MultiPortNodePort();
            port.SetSpotLocation(spot, new PointF(Icon.Bounds.X + offset.Width, Icon.Bounds.Y + offset.Height));
            Add(port);
            return port;
        }
    }

    // A port drawn full colour while solvent flows through it, pale otherwise.
    public class MultiPortNodePort : GoPort
    {
        bool flowing;

        public bool Flowing { get { return flowing; } set { flowing = value; Changed(); } }

        public override void Paint(Graphics g, GoView view)
        {
            using (SolidBrush brush = new SolidBrush(flowing ? BrushColor : Color.FromArgb(60, BrushColor)))
                g.FillEllipse(brush, Bounds);
            g.DrawEllipse(Pens.Black, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
        }
    }

    public class MultiPortNodeList : List<MultiPortNode>
    {
        public MultiPortNodeList(IEnumerable<MultiPortNode> nodes) : base(nodes) { }
    }

    public class ConnectionList : List<AMTLink>
    {
        public ConnectionList(IEnumerable<AMTLink> links) : base(links) { }
    }

    // A link that shows flow as dashes in its source's colour, moving towards its target at
    // each repaint. A hidden arc is a curve drawn only while flowing.
    public class AMTLink : GoLink
    {
        public enum LinkStyle { HiddenArc }

        bool flowing, hiddenArc;
        public float curviness; // how far an arc bulges from the straight line

        public AMTLink(IAMTInstrument instrument, string name) { Name = name; }

        public string Name { get; private set; }
        public bool Flowing { get { return flowing; } set { flowing = value; Changed(); } }

        public void SetLinkStyle(LinkStyle style)
        {
            hiddenArc = style == LinkStyle.HiddenArc;
            Changed();
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (FromPort == null || ToPort == null || (hiddenArc && !flowing)) return;
            PointF a = Center(FromPort), b = Center(ToPort);
            using (Pen pen = flowing ? new Pen(FromPort.BrushColor, 3) : new Pen(Color.DimGray))
            {
                if (flowing)
                {
                    pen.DashPattern = new float[] { 2, 1 };
                    pen.DashOffset = -(Environment.TickCount / 100 % 3);
                }
                if (hiddenArc)
                {
                    float dx = b.X - a.X, dy = b.Y - a.Y, len = (float)Math.Sqrt(dx * dx + dy * dy);
                    float nx = len > 0 ? -dy / len * curviness : 0, ny = len > 0 ? dx / len * curviness : 0;
                    g.DrawBezier(pen, a, new PointF(a.X + dx / 3 + nx, a.Y + dy / 3 + ny),
                        new PointF(a.X + 2 * dx / 3 + nx, a.Y + 2 * dy / 3 + ny), b);
                }
                else g.DrawLine(pen, a, b);
            }
        }

        static PointF Center(GoObject o) { return new PointF(o.Bounds.X + o.Width / 2, o.Bounds.Y + o.Height / 2); }
    }

    // The links through which one solvent flows.
    public class AMTFlowPath : List<AMTLink>
    {
        public AMTFlowPath(string name) { }

        public bool Flowing { get; set; }
    }

    // A reading on the diagram, of a fixed width; a writable one is drawn as a link and calls
    // OnClicked when clicked, unless another client holds exclusive control.
    public class AMTLabel : GoObject
    {
        public delegate void LabelClickHandler(AMTLabel sender);

        readonly AMTFlowModule module;
        readonly TextFormatFlags format;
        string text = "";
        public LabelClickHandler OnClicked;

        public AMTLabel(string name, AMTFlowModule module, int width, int format)
        {
            this.module = module;
            this.format = (TextFormatFlags)format | TextFormatFlags.VerticalCenter;
            Size = new SizeF(width, Control.DefaultFont.Height + 4);
            Movable = false;
        }

        public bool Writable { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }

        bool Clickable { get { return Writable && OnClicked != null && !module.Exclusive; } }

        public override void Paint(Graphics g, GoView view)
        {
            Rectangle r = Rectangle.Round(Bounds);
            using (SolidBrush back = new SolidBrush(Color.FromArgb(200, Color.White))) g.FillRectangle(back, r);
            g.DrawRectangle(Pens.LightGray, r);
            using (Font font = new Font(Control.DefaultFont, Clickable ? FontStyle.Underline : FontStyle.Regular))
                TextRenderer.DrawText(g, text, font, r, Clickable ? Color.Blue : Color.Black, format);
        }

        public override bool OnSingleClick(PointF p, GoView view)
        {
            if (!Clickable) return false;
            OnClicked(this);
            return true;
        }
    }

    // The diagram of one instrument: its nodes, links, flow paths and readings.
    public class AMTFlowModule : GoDocument
    {
        bool isInitialized;
        public AMTLabel[] Labels;
        public readonly AMTFlowPath[] FlowPaths = new AMTFlowPath[8];
        public string automationStatusXml;
        public AMTLink wasteLink, outletLink, inletLink; // links to the other instruments of the system

        public AMTFlowModule(IAMTFlowModule owner, string name) { }

        public bool Exclusive { get; set; }
        public MultiPortNodeList Nodes { get { return new MultiPortNodeList(this.OfType<MultiPortNode>()); } }
        public ConnectionList Connections { get { return new ConnectionList(this.OfType<AMTLink>()); } }

        // Once the diagram is built, the labels are laid out in rows on the first node's image
        // and move with it.
        public bool initialized
        {
            get { return isInitialized; }
            set
            {
                MultiPortNode host = Nodes.FirstOrDefault();
                if (value && !isInitialized && host != null && Labels != null)
                {
                    RectangleF area = host.Icon.Bounds;
                    float x = area.X + 4, y = area.Y + 4;
                    foreach (AMTLabel label in Labels)
                    {
                        if (x + label.Width > area.Right - 4 && x > area.X + 4) { x = area.X + 4; y += label.Height + 4; }
                        label.Position = new PointF(x, y);
                        x += label.Width + 4;
                        host.Add(label);
                    }
                }
                isInitialized = value;
            }
        }
    }

    // Places a node where the diagram file says: <node name="..." x="..." y="..."/>, relative to
    // the node's offset.
    public class TransformMultiPortNode
    {
        public void Restore(MultiPortNode node, XmlNodeList nodes)
        {
            XmlElement e = Find(nodes, node.Name);
            if (e != null)
                node.Position = new PointF(node.offset.X + Number(e, "x"), node.offset.Y + Number(e, "y"));
        }

        internal static XmlElement Find(XmlNodeList list, string name)
        {
            return list.OfType<XmlElement>().FirstOrDefault(e => e.GetAttribute("name") == name);
        }

        internal static float Number(XmlElement e, string attribute)
        {
            string s = e.GetAttribute(attribute);
            return s.Length == 0 ? 0 : float.Parse(s, CultureInfo.InvariantCulture);
        }
    }

    // Shapes a link as the diagram file says: <link name="..." curviness="..."/>.
    public class TransformLink
    {
        public void Restore(AMTLink link, XmlNodeList links)
        {
            XmlElement e = TransformMultiPortNode.Find(links, link.Name);
            if (e != null) link.curviness = TransformMultiPortNode.Number(e, "curviness");
        }
    }

    // The automated system's view of an instrument's flow diagram: every half second it hands the
    // instrument the automation status of its remote object, and it repaints often enough for
    // the flowing links to move.
    public class AMTFlowView : GoView
    {
        readonly Timer timer = new Timer { Interval = 100 };
        int ticks;

        public AMTFlowView(Globals.FormManager instrument)
        {
            IRemoteAMT remote = (IRemoteAMT)Globals.Remote.GetRemoteInterface(instrument.InstrumentId);
            Document = ((IAMTFlowModule)instrument).FlowModule;
            RectangleF all = Document.Select(o => o.Bounds).Aggregate(RectangleF.Union);
            Size = Size.Ceiling(new SizeF(all.Right + 10, all.Bottom + 10));
            timer.Tick += delegate
            {
                try
                {
                    if (ticks++ % 5 == 0)
                        ((IAMTInstrument)instrument).AutomationStatusXml = "<AutomationStatus>" + remote.AutomationStatusXml + "</AutomationStatus>";
                }
                catch (Exception e) { TraceLog.WriteException(e, "AMTFlowView"); }
                Invalidate();
            };
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
