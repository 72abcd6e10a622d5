// Stand-in for the maker's console framework (its status plot and print functions), which is not
// here: a strip chart of the instruments' pressure over time, read from their status.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY.CommonForms.PrintFunctions;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    public class StatusPlot : UserControl
    {
        public delegate void ZoomChangedEventHandler(object sender, EventArgs e);
        public event ZoomChangedEventHandler ZoomChanged;

        // One poll: minutes since Initialize plus StartTime, and each instrument's pressure in the
        // instrument's units (NaN where it could not be read, which breaks the line).
        class Sample { public float Time; public float[] Values; }

        readonly List<Sample> samples = new List<Sample>();
        readonly Stack<RectangleF> zooms = new Stack<RectangleF>();
        readonly Color[] pens = new Color[10];
        readonly ToolTip tip = new ToolTip();
        IRemote remote;
        string[] ids = new string[0];
        double factor = 1;
        DateTime started;
        volatile bool stopped;
        Thread poller;
        Rectangle drag;
        Point dragStart;
        bool dragging;
        string gridLineStyle = "NONE";

        public StatusPlot()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            for (int i = 0; i < pens.Length; i++)
                pens[i] = Color.Blue;
            MaxPoints = 2000;
            SampleIntervalMs = 1000;
            WindowMinutes = 10;
            EnableUpdates = true;
            XAxisLabel = "Minutes";
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += MenuOpening;
        }

        public bool EnableUpdates { get; set; }
        public bool FullMenu { get; set; }
        public int MaxPoints { get; set; }
        public int SampleIntervalMs { get; set; }
        public float SampleInterval { get { return SampleIntervalMs / 60000f; } set { SampleIntervalMs = (int)Math.Round(value * 60000); } }
        public float StartTime { get; set; }
        public int WindowMinutes { get; set; }
        public string XAxisLabel { get; set; }
        public string YAxisLabel { get; set; }
        public string PlotLabel { get; set; }
        public string PlotImagePath { get; set; }
        public string[] ChannelsToShowOnInit { get; set; }
        public bool GridLinesPerMinorTick { get; set; }
        public string GridLineStyle { get { return gridLineStyle; } set { gridLineStyle = value; Invalidate(); } }
        public int HoverTimeStart { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public int HoverTimePause { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public string InitialXml { get; set; }
        public bool InWindowForm { get; set; }
        public string PlotId { get; set; }
        public object PropPage { get; set; }
        public string SelectedGrobId { get; set; }
        public string SessionId { get; set; }
        public bool StoreDrawDefInIso { get; set; }
        public string SystemName { get; set; }
        public bool UseScrollBars { get; set; }
        public string VisibleChromatogramsXml { get; set; }
        public Color PenDataLine1 { get { return pens[0]; } set { pens[0] = value; } }
        public Color PenDataLine2 { get { return pens[1]; } set { pens[1] = value; } }
        public Color PenDataLine3 { get { return pens[2]; } set { pens[2] = value; } }
        public Color PenDataLine4 { get { return pens[3]; } set { pens[3] = value; } }
        public Color PenDataLine5 { get { return pens[4]; } set { pens[4] = value; } }
        public Color PenDataLine6 { get { return pens[5]; } set { pens[5] = value; } }
        public Color PenDataLine7 { get { return pens[6]; } set { pens[6] = value; } }
        public Color PenDataLine8 { get { return pens[7]; } set { pens[7] = value; } }
        public Color PenDataLine9 { get { return pens[8]; } set { pens[8] = value; } }
        public Color PenDataLine10 { get { return pens[9]; } set { pens[9] = value; } }

        public int ZoomDepth
        {
            get { return zooms.Count; }
        }

        // Starts plotting the pressure of the given instruments, read through remote.
        public void Initialize(IRemote remote, string[] ids, string units, double factor)
        {
            lock (samples)
            {
                this.remote = remote;
                this.ids = ids;
                samples.Clear();
                started = DateTime.Now;
            }
            SetPressureConversion(units, factor);
            if (poller == null)
            {
                poller = new Thread(Poll);
                poller.IsBackground = true;
                poller.Start();
            }
        }

        // Samples are kept in the instrument's units; only the axis and the values shown convert.
        public void SetPressureConversion(string units, double factor)
        {
            this.factor = factor;
            YAxisLabel = units;
            Invalidate();
        }

        public void ResetFullView()
        {
            zooms.Clear();
            OnZoomChanged();
        }

        public void PopZoom()
        {
            if (zooms.Count > 0)
                zooms.Pop();
            OnZoomChanged();
        }

        void OnZoomChanged()
        {
            Invalidate();
            if (ZoomChanged != null)
                ZoomChanged(this, EventArgs.Empty);
        }

        void Poll()
        {
            while (!stopped)
            {
                if (EnableUpdates)
                    AddSample();
                // The samples of one window fit in MaxPoints.
                Thread.Sleep(Math.Max(SampleIntervalMs, WindowMinutes * 60000 / Math.Max(1, MaxPoints)));
            }
        }

        void AddSample()
        {
            Sample sample = new Sample();
            string[] ids = this.ids;
            sample.Values = new float[ids.Length];
            for (int i = 0; i < ids.Length; i++)
                sample.Values[i] = ReadPressure(ids[i]);
            lock (samples)
            {
                if (ids != this.ids)
                    return;
                sample.Time = StartTime + (float)(DateTime.Now - started).TotalMinutes;
                samples.Add(sample);
                while (samples.Count > MaxPoints || samples[0].Time < sample.Time - WindowMinutes)
                    samples.RemoveAt(0);
            }
            try
            {
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(Invalidate));
            }
            catch (InvalidOperationException)
            {
            }
        }

        float ReadPressure(string id)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(remote.GetRemoteInterface(id).StatusXml);
                return float.Parse(doc.DocumentElement["Pressure"].InnerText, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return float.NaN;
            }
        }

        // The view in minutes and instrument units: the top zoom, or the last WindowMinutes with
        // the pressure scaled to the data.
        RectangleF View
        {
            get
            {
                if (zooms.Count > 0)
                    return zooms.Peek();
                float end = StartTime + WindowMinutes, low = 0, high = 0;
                lock (samples)
                {
                    if (samples.Count > 0)
                        end = Math.Max(end, samples[samples.Count - 1].Time);
                    foreach (Sample s in samples)
                        foreach (float v in s.Values)
                            if (!float.IsNaN(v))
                            {
                                low = Math.Min(low, v);
                                high = Math.Max(high, v);
                            }
                }
                high += high > low ? (high - low) / 10 : 1;
                return new RectangleF(end - WindowMinutes, low, WindowMinutes, high - low);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
            if (dragging)
                using (Pen pen = new Pen(ForeColor) { DashStyle = DashStyle.Dash })
                    e.Graphics.DrawRectangle(pen, drag);
        }

        Rectangle PlotArea(Rectangle bounds)
        {
            int h = Font.Height;
            return new Rectangle(bounds.Left + 6 * h, bounds.Top + 2 * h, bounds.Width - 7 * h, bounds.Height - 5 * h);
        }

        void Draw(Graphics g, Rectangle bounds)
        {
            int h = Font.Height;
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);
            Rectangle area = PlotArea(bounds);
            if (area.Width < 20 || area.Height < 20)
                return;
            RectangleF view = View;
            g.FillRectangle(Brushes.White, area);
            using (Brush text = new SolidBrush(ForeColor))
            using (Pen grid = GridPen())
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                DrawAxis(g, area, false, view.Left, view.Right, grid, text);
                DrawAxis(g, area, true, view.Top * factor, view.Bottom * factor, grid, text);
                g.DrawString(PlotLabel, Font, text, bounds.Left + bounds.Width / 2f, bounds.Top + h / 2f, center);
                g.DrawString(XAxisLabel, Font, text, area.Left + area.Width / 2f, area.Bottom + 1.5f * h, center);
                GraphicsState state = g.Save();
                g.TranslateTransform(bounds.Left + h / 2f, area.Top + area.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(YAxisLabel, Font, text, 0, 0, center);
                g.Restore(state);
            }
            g.DrawRectangle(Pens.Black, area);
            g.SetClip(area);
            lock (samples)
                for (int c = 0; c < ids.Length; c++)
                {
                    if (ChannelsToShowOnInit != null && Array.IndexOf(ChannelsToShowOnInit, ids[c]) < 0)
                        continue;
                    using (Pen pen = new Pen(pens[c % pens.Length], 2))
                    using (Brush brush = new SolidBrush(pen.Color))
                    {
                        List<PointF> line = new List<PointF>();
                        foreach (Sample s in samples)
                        {
                            float v = c < s.Values.Length ? s.Values[c] : float.NaN;
                            if (!float.IsNaN(v))
                                line.Add(new PointF(area.Left + (s.Time - view.Left) / view.Width * area.Width,
                                    area.Bottom - (v - view.Top) / view.Height * area.Height));
                            if ((float.IsNaN(v) || s == samples[samples.Count - 1]) && line.Count > 1)
                                g.DrawLines(pen, line.ToArray());
                            if (float.IsNaN(v))
                                line.Clear();
                        }
                        g.DrawString(ids[c], Font, brush, area.Left + 4, area.Top + 4 + c * h);
                    }
                }
            g.ResetClip();
        }

        Pen GridPen()
        {
            string style = (GridLineStyle ?? "NONE").ToUpperInvariant();
            if (style == "NONE")
                return null;
            Pen pen = new Pen(Color.LightGray);
            pen.DashStyle = style == "DOT" ? DashStyle.Dot : style == "DASH" ? DashStyle.Dash : DashStyle.Solid;
            return pen;
        }

        // Ticks at a round step, with four minor ticks between the labelled ones.
        void DrawAxis(Graphics g, Rectangle area, bool vertical, double low, double high, Pen grid, Brush text)
        {
            int length = vertical ? area.Height : area.Width;
            double step = RoundStep((high - low) * Font.Height * (vertical ? 2 : 5) / length);
            string format = "F" + Math.Max(0, (int)-Math.Floor(Math.Log10(step)));
            StringFormat align = new StringFormat { Alignment = vertical ? StringAlignment.Far : StringAlignment.Center, LineAlignment = vertical ? StringAlignment.Center : StringAlignment.Near };
            for (long i = (long)Math.Ceiling(low * 5 / step); i * step / 5 <= high; i++)
            {
                bool major = i % 5 == 0;
                float p = (float)((i * step / 5 - low) / (high - low) * length), tick = major ? 5 : 2;
                if (vertical)
                {
                    float y = area.Bottom - p;
                    g.DrawLine(Pens.Black, area.Left - tick, y, area.Left, y);
                    if (grid != null && (major || GridLinesPerMinorTick))
                        g.DrawLine(grid, area.Left, y, area.Right, y);
                    if (major)
                        g.DrawString((i * step / 5).ToString(format), Font, text, area.Left - 6, y, align);
                }
                else
                {
                    float x = area.Left + p;
                    g.DrawLine(Pens.Black, x, area.Bottom, x, area.Bottom + tick);
                    if (grid != null && (major || GridLinesPerMinorTick))
                        g.DrawLine(grid, x, area.Top, x, area.Bottom);
                    if (major)
                        g.DrawString((i * step / 5).ToString(format), Font, text, x, area.Bottom + 6, align);
                }
            }
        }

        static double RoundStep(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw))
                return 1;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw))), fraction = raw / power;
            return power * (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10);
        }

        // Dragging a rectangle over the plot zooms into it.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Rectangle area = PlotArea(ClientRectangle);
            if (e.Button == MouseButtons.Left && area.Contains(e.Location))
            {
                dragging = true;
                dragStart = e.Location;
                drag = Rectangle.Empty;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Rectangle area = PlotArea(ClientRectangle);
            if (dragging)
            {
                drag = Rectangle.Intersect(area, Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y)));
                Invalidate();
            }
            else if (area.Contains(e.Location))
            {
                RectangleF view = View;
                string text = string.Format("{0:F2} {1}, {2:F1} {3}", view.Left + (e.X - area.Left) * view.Width / area.Width, XAxisLabel,
                    (view.Top + (area.Bottom - e.Y) * view.Height / area.Height) * factor, YAxisLabel);
                if (tip.GetToolTip(this) != text)
                    tip.SetToolTip(this, text);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (dragging)
            {
                dragging = false;
                if (drag.Width > 4 && drag.Height > 4)
                {
                    Rectangle area = PlotArea(ClientRectangle);
                    RectangleF view = View;
                    float x = view.Width / area.Width, y = view.Height / area.Height;
                    zooms.Push(new RectangleF(view.Left + (drag.Left - area.Left) * x, view.Top + (area.Bottom - drag.Bottom) * y, drag.Width * x, drag.Height * y));
                    OnZoomChanged();
                }
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        void MenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ToolStripItemCollection items = ContextMenuStrip.Items;
            items.Clear();
            ((ToolStripMenuItem)items.Add("Real Time", null, delegate { EnableUpdates = !EnableUpdates; })).Checked = EnableUpdates;
            items.Add("Full View", null, delegate { ResetFullView(); }).Enabled = ZoomDepth > 0;
            items.Add("Zoom Out", null, delegate { PopZoom(); }).Enabled = ZoomDepth > 0;
            if (FullMenu)
            {
                items.Add(new ToolStripSeparator());
                items.Add("Properties...", null, MenuClickPlotProperties);
                items.Add("Save As...", null, MenuClickSaveAs);
                items.Add("Print...", null, delegate { Print(PlotLabel); });
            }
            e.Cancel = false;
        }

        public void MenuClickPlotProperties(object sender, EventArgs e)
        {
            using (Form dialog = new Form())
            {
                TableLayoutPanel table = DialogLayout.Table();
                NumericUpDown window = new NumericUpDown { Minimum = 1, Maximum = 1440, Value = Math.Max(1, Math.Min(1440, WindowMinutes)) };
                ComboBox grid = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                grid.Items.AddRange(new object[] { "NONE", "SOLID", "DASH", "DOT" });
                grid.SelectedItem = (GridLineStyle ?? "NONE").ToUpperInvariant();
                CheckBox minor = new CheckBox { Text = "At minor ticks", AutoSize = true, Checked = GridLinesPerMinorTick };
                Button color = new Button { BackColor = PenDataLine1 };
                color.Click += delegate
                {
                    using (ColorDialog colors = new ColorDialog { Color = color.BackColor })
                        if (colors.ShowDialog(dialog) == DialogResult.OK)
                            color.BackColor = colors.Color;
                };
                DialogLayout.Row(table, "Time window (minutes)", window);
                DialogLayout.Row(table, "Grid lines", grid);
                DialogLayout.Row(table, "", minor);
                DialogLayout.Row(table, "Line colour", color);
                DialogLayout.Build(dialog, "Plot Properties", table, true);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                WindowMinutes = (int)window.Value;
                GridLineStyle = (string)grid.SelectedItem;
                GridLinesPerMinorTick = minor.Checked;
                PenDataLine1 = color.BackColor;
                Invalidate();
            }
        }

        // Saves the plot as a PNG image, or its samples as tab-separated text for any other name.
        public void MenuClickSaveAs(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Plot data (*.txt)|*.txt|Plot image (*.png)|*.png";
                dialog.InitialDirectory = PlotImagePath;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                if (Path.GetExtension(dialog.FileName).ToLowerInvariant() == ".png")
                    using (Bitmap image = Render(ClientSize))
                        image.Save(dialog.FileName, ImageFormat.Png);
                else
                    File.WriteAllText(dialog.FileName, DataText());
            }
        }

        string DataText()
        {
            StringBuilder text = new StringBuilder(XAxisLabel);
            foreach (string id in ids)
                text.AppendFormat("\t{0} ({1})", id, YAxisLabel);
            text.AppendLine();
            lock (samples)
                foreach (Sample s in samples)
                {
                    text.Append(s.Time.ToString("F4", CultureInfo.InvariantCulture));
                    foreach (float v in s.Values)
                        text.Append('\t').Append((v * factor).ToString("F2", CultureInfo.InvariantCulture));
                    text.AppendLine();
                }
            return text.ToString();
        }

        Bitmap Render(Size size)
        {
            Bitmap image = new Bitmap(Math.Max(size.Width, 200), Math.Max(size.Height, 150));
            using (Graphics g = Graphics.FromImage(image))
                Draw(g, new Rectangle(Point.Empty, image.Size));
            return image;
        }

        public void Print(string title)
        {
            using (Bitmap image = Render(new Size(1200, 700)))
                Printing.Print(title, null, image);
        }

        protected override void Dispose(bool disposing)
        {
            stopped = true;
            if (disposing)
            {
                tip.Dispose();
                ContextMenuStrip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace Talrelor.ACQUITY.CommonForms.PrintFunctions
{
    // Lays a title, an image and text out on pages and shows them in a print preview, from which
    // they go to the printer. A machine without a printer saves the pages as PNG files instead.
    public static class Printing
    {
        public static void Print(string title, string text, Image image)
        {
            string[] lines = (text ?? "").Replace("\r\n", "\n").Split('\n');
            int next = 0, pages = 0;
            using (Font font = new Font(FontFamily.GenericMonospace, 10))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                // Draws the next page and tells whether more follow.
                Func<Graphics, RectangleF, bool> draw = delegate(Graphics g, RectangleF page)
                {
                    float y = page.Top;
                    if (pages++ == 0)
                    {
                        g.DrawString(title, bold, Brushes.Black, page.Left, y);
                        y += 2 * bold.GetHeight(g);
                        if (image != null)
                        {
                            float scale = Math.Min(page.Width / image.Width, (page.Bottom - y) / image.Height);
                            g.DrawImage(image, page.Left, y, image.Width * scale, image.Height * scale);
                            y += image.Height * scale + font.GetHeight(g);
                        }
                    }
                    for (; next < lines.Length; next++)
                    {
                        SizeF size = g.MeasureString(lines[next], font, (int)page.Width);
                        if (y + size.Height > page.Bottom && y > page.Top)
                            break;
                        g.DrawString(lines[next], font, Brushes.Black, new RectangleF(page.Left, y, page.Width, size.Height));
                        y += size.Height;
                    }
                    return next < lines.Length;
                };
                if (PrinterSettings.InstalledPrinters.Count > 0)
                    using (PrintDocument document = new PrintDocument { DocumentName = title })
                    using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = document })
                    {
                        document.BeginPrint += delegate { next = pages = 0; };
                        document.PrintPage += delegate(object sender, PrintPageEventArgs e) { e.HasMorePages = draw(e.Graphics, e.MarginBounds); };
                        preview.ShowDialog();
                    }
                else
                    using (SaveFileDialog dialog = new SaveFileDialog { Title = "No printer is installed: save the pages", Filter = "PNG image (*.png)|*.png" })
                    {
                        if (dialog.ShowDialog() != DialogResult.OK)
                            return;
                        // Letter pages at 100 dots an inch, with inch margins.
                        for (bool more = true; more; )
                            using (Bitmap sheet = new Bitmap(850, 1100))
                            using (Graphics g = Graphics.FromImage(sheet))
                            {
                                g.Clear(Color.White);
                                more = draw(g, new RectangleF(100, 100, 650, 900));
                                sheet.Save(pages == 1 ? dialog.FileName : Path.ChangeExtension(dialog.FileName, null) + "-" + pages + ".png", ImageFormat.Png);
                            }
                    }
            }
        }
    }
}
