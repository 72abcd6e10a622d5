// Stand-in for the third-party Northwoods Go diagram library, which no package registry serves:
// a WinForms view that paints a document of objects (images, texts, ports, links and nodes made
// of them), shows node tooltips, reports mouse enter/leave and clicks to objects and drags movable ones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Northwoods.Go
{
    public class GoObject
    {
        // A spot names a point of the bounds: column (0 left, 1 centre, 2 right) + 3 * row (top, middle, bottom).
        public const int TopLeft = 0, TopCenter = 1, MiddleRight = 5, BottomLeft = 6, BottomCenter = 7;

        RectangleF bounds;
        bool visible = true;
        internal object Owner; // the node or document holding this object

        public virtual RectangleF Bounds { get => bounds; set { bounds = value; Changed(); } }
        public PointF Position { get => Bounds.Location; set => Bounds = new RectangleF(value, Bounds.Size); }
        public PointF Location { get => Position; set => Position = value; }
        public SizeF Size { get => Bounds.Size; set => Bounds = new RectangleF(Bounds.Location, value); }
        public float Width => Bounds.Width;
        public float Height => Bounds.Height;
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public bool Movable { get; set; } = true;
        public bool AutoRescales { get; set; } = true;
        public bool Selectable { get; set; }
        public bool Resizable { get; set; }
        public bool Reshapable { get; set; }
        public bool Deletable { get; set; }
        public bool DragsNode { get; set; }

        // Moves this object so that its spot lies on the other object's spot.
        public void SetSpotLocation(int spot, GoObject other, int otherSpot) => SetSpotLocation(spot, other.SpotPoint(otherSpot));

        // Moves this object so that its spot lies on the point.
        public void SetSpotLocation(int spot, PointF to)
        {
            PointF from = SpotPoint(spot);
            Position = new PointF(Position.X + to.X - from.X, Position.Y + to.Y - from.Y);
        }

        PointF SpotPoint(int spot)
        {
            var b = Bounds;
            return new PointF(b.X + b.Width * (spot % 3) / 2, b.Y + b.Height * (spot / 3) / 2);
        }

        public virtual void Paint(Graphics g, GoView view) { }
        public virtual bool ContainsPoint(PointF p) => Bounds.Contains(p);
        public virtual bool OnEnterLeave(GoObject from, GoObject to, GoView view) => false;
        public virtual bool OnSingleClick(PointF p, GoView view) => false;

        protected void Changed()
        {
            if (Owner is GoObject node) node.Changed();
            else (Owner as GoDocument)?.OnChanged();
        }
    }

    public class GoImage : GoObject
    {
        Image image;

        // A new image gives the object the image's size.
        public Image Image { get => image; set { image = value; if (value != null) Size = value.Size; else Changed(); } }

        public override void Paint(Graphics g, GoView view) { if (image != null) g.DrawImage(image, Bounds); }
    }

    public class GoText : GoObject
    {
        string text = "";

        public string Text { get => text; set { text = value ?? ""; Size = TextRenderer.MeasureText(text, Control.DefaultFont); } }

        public override void Paint(Graphics g, GoView view) =>
            TextRenderer.DrawText(g, text, Control.DefaultFont, Rectangle.Round(Bounds), Color.Black);
    }

    public class GoPort : GoObject
    {
        Color brushColor = Color.Gray;

        public GoPort() { Size = new SizeF(8, 8); }

        public Color BrushColor { get => brushColor; set { brushColor = value; Changed(); } }
        internal PointF Center => new PointF(Bounds.X + Bounds.Width / 2, Bounds.Y + Bounds.Height / 2);

        public override void Paint(Graphics g, GoView view)
        {
            using (var brush = new SolidBrush(brushColor)) g.FillEllipse(brush, Bounds);
            g.DrawEllipse(Pens.Black, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
        }
    }

    // A line from the centre of one port to the centre of another; it follows the ports.
    public class GoLink : GoObject
    {
        GoPort fromPort, toPort;

        public GoPort FromPort { get => fromPort; set { fromPort = value; Changed(); } }
        public GoPort ToPort { get => toPort; set { toPort = value; Changed(); } }

        public override void Paint(Graphics g, GoView view)
        {
            if (fromPort != null && toPort != null) g.DrawLine(Pens.DimGray, fromPort.Center, toPort.Center);
        }
    }

    public class GoPortList : List<GoPort>
    {
        internal GoPortList(IEnumerable<GoPort> ports) : base(ports) { }

        public GoPort First => Count > 0 ? this[0] : null;
    }

    // A node is a group of parts (icon, label, ports ...) moved, scaled and painted together.
    public class GoNode : GoObject
    {
        readonly List<GoObject> parts = new List<GoObject>();
        GoObject icon;

        public GoNode() { Add(Label); }

        public GoText Label { get; } = new GoText();
        public string ToolTipText { get; set; }
        public object UserObject { get; set; }
        public GoPortList Ports => new GoPortList(parts.OfType<GoPort>());

        public GoObject Icon
        {
            get => icon;
            set
            {
                if (icon != null) Remove(icon);
                icon = value;
                if (value != null) { parts.Insert(0, value); value.Owner = this; Changed(); }
            }
        }

        public void Add(GoObject part) { parts.Add(part); part.Owner = this; Changed(); }
        void Remove(GoObject part) { parts.Remove(part); part.Owner = null; Changed(); }

        // The union of the parts that have a size; setting it moves the parts and scales those that
        // rescale automatically.
        public override RectangleF Bounds
        {
            get
            {
                var sized = parts.Select(p => p.Bounds).Where(b => !b.Size.IsEmpty).ToArray();
                return sized.Length == 0 ? base.Bounds : sized.Aggregate(RectangleF.Union);
            }
            set
            {
                var old = Bounds;
                float sx = old.Width > 0 ? value.Width / old.Width : 1, sy = old.Height > 0 ? value.Height / old.Height : 1;
                foreach (var part in parts.ToArray())
                {
                    var b = part.Bounds;
                    var size = part.AutoRescales ? new SizeF(b.Width * sx, b.Height * sy) : b.Size;
                    part.Bounds = new RectangleF(value.X + (b.X - old.X) * sx, value.Y + (b.Y - old.Y) * sy, size.Width, size.Height);
                }
                base.Bounds = value;
            }
        }

        public override void Paint(Graphics g, GoView view) { foreach (var part in parts) if (part.Visible) part.Paint(g, view); }
        public override bool ContainsPoint(PointF p) => parts.Any(part => part.Visible && part.ContainsPoint(p));

        // A click goes to the topmost part under it.
        public override bool OnSingleClick(PointF p, GoView view) =>
            parts.LastOrDefault(part => part.Visible && part.ContainsPoint(p))?.OnSingleClick(p, view) ?? false;
    }

    public class GoDocument : IEnumerable<GoObject>
    {
        readonly List<GoObject> objects = new List<GoObject>();
        internal event EventHandler Changed;

        public void Add(GoObject obj) { objects.Add(obj); obj.Owner = this; OnChanged(); }
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public IEnumerator<GoObject> GetEnumerator() => objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GoView : Control
    {
        readonly ToolTip tip = new ToolTip();
        GoDocument document;
        GoObject hover, dragged;
        Point last, down;

        public GoView()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Document = new GoDocument();
        }

        public GoDocument Document
        {
            get => document;
            set
            {
                if (document != null) document.Changed -= Repaint;
                document = value ?? new GoDocument();
                document.Changed += Repaint;
                Invalidate();
            }
        }

        void Repaint(object sender, EventArgs e)
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) BeginInvoke((MethodInvoker)Invalidate); else Invalidate();
        }

        // Links are painted under the nodes; the mouse finds the topmost object that is not a link.
        IEnumerable<GoObject> PaintOrder => document.Where(o => o.Visible).OrderBy(o => o is GoLink ? 0 : 1);
        GoObject Pick(Point p) => PaintOrder.Reverse().FirstOrDefault(o => !(o is GoLink) && o.ContainsPoint(p));

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var obj in PaintOrder) obj.Paint(e.Graphics, this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragged = e.Button == MouseButtons.Left ? Pick(e.Location) : null;
            if (dragged != null && !dragged.Movable) dragged = null;
            last = down = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragged = null; }
        // A click is a press and release at one place, not the end of a drag.
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Location == down) Pick(e.Location)?.OnSingleClick(e.Location, this);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged != null)
            {
                dragged.Position = new PointF(dragged.Position.X + e.X - last.X, dragged.Position.Y + e.Y - last.Y);
                last = e.Location;
                return;
            }
            var over = Pick(e.Location);
            if (over == hover) return;
            // The object left hears of it first, then the one entered.
            hover?.OnEnterLeave(hover, over, this);
            over?.OnEnterLeave(hover, over, this);
            hover = over;
            tip.SetToolTip(this, (over as GoNode)?.ToolTipText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
