// Stand-in for the maker's console control library, which is not here: the console's styled
// labels, buttons, text boxes and panels, the status LED, the navigator tree, the instrument
// images, the F1 help filter and the counter, built on WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
    public enum BackgroundStyleType
    {
        Normal, None, BackColor, BackFill, BackFillNoBorder, Background, BlockedBackColor, BlockedForeColor,
        ConsoleWindow, ContentBack, ContentBase, Control, DataInput, Default, Dialog, Edit, FillBorder,
        FixedColor, FormFieldBack, Group, Header, Hidden, Highlight, InverseBackColor_HasError, LoweredMedium,
        LoweredStrong, Margin, NoBackground, Opaque, Panel, PanelBackColor, Primary, RaisedStrong, ReadWrite,
        Solid, Translucent, Transparent, TransparentBackground, TypeA, XPColor
    }

    public enum FontStyleType
    {
        NotSet, Normal, ApplicationItem, BentleyRegular, BentleySemibold, BigBoldRed, Blur, Body, BodyBold, Bold,
        BoldApplicationItem, BoldItalic, BoldSteelBlue, Color, Content, ContentData11, ContentData11Strong,
        ContentData12Strong, ContentFieldSmallStrong, ContentValue, ControlTitle, Data, DialogText, Emboss,
        ExtraLargeBold, ExtraSmallBoldLabel, ExtraSmallText, FF, INValWarnBy2, IVal0Warn2xWarnFlash, Inactive,
        Italic, LabelDialogHeaderSmall, LabelDialogHeaderTiny, LabelInformationStrong, LargeBold,
        LargeBoldItalicHighlight, LargeBoldItalicUnderline, LargeContent, Lighten, Locked, Lower, MatchText,
        MediumBold, MediumBoldItalic, MediumBoldText, MediumBoldUnderline, MediumSmallText, Menu, MenuBold,
        MonospaceRed, NormalText, Number, Regular, Shadow, SmallBold, SmallBoldText, SmallBoldUnderline,
        SmallItalic, SmallUnderlineBold, Standard, StandardBold, StatusErrors, StatusMessages, StatusNoErrors,
        SteelBlue, SubLabel, SubLabelBold, SubLabelSmallBold, SubLabelSmallBoldItalics, SubLabelSmallItalicBold,
        SystemBody, TabActive, Tahoma8_25Bold_Navy, TahomaBold, TahomaBoldNavy, TahomaBoldSlateGray,
        TrebuchetBoldNavy, Uptime, VerySmallBoldLabel
    }

    // A console control greys or locks itself while the instrument is offline or held exclusively.
    public interface IConsoleControl
    {
        bool Offline { get; set; }
        bool Exclusive { get; set; }
    }

    public static class ConsoleStyles
    {
        public const int Width_DefaultScreen = 800;
        public const int Height_DefaultScreen = 600;

        internal static readonly ToolTip ToolTips = new ToolTip();

        public static Color GetColor(BackgroundStyleType style)
        {
            switch (style)
            {
                case BackgroundStyleType.Normal:
                    return Color.Empty;
                case BackgroundStyleType.Transparent: case BackgroundStyleType.TransparentBackground:
                case BackgroundStyleType.NoBackground: case BackgroundStyleType.Translucent:
                    return Color.Transparent;
                case BackgroundStyleType.None: case BackgroundStyleType.Margin: case BackgroundStyleType.InverseBackColor_HasError:
                    return SystemColors.Control;
                case BackgroundStyleType.DataInput: case BackgroundStyleType.Edit: case BackgroundStyleType.FixedColor:
                case BackgroundStyleType.RaisedStrong: case BackgroundStyleType.ReadWrite:
                    return Color.White;
                case BackgroundStyleType.Group: case BackgroundStyleType.BlockedForeColor:
                    return Color.FromArgb(240, 255, 240);
                case BackgroundStyleType.Highlight:
                    return Color.FromArgb(255, 255, 206);
                case BackgroundStyleType.Header: case BackgroundStyleType.Background: case BackgroundStyleType.ConsoleWindow:
                case BackgroundStyleType.Primary: case BackgroundStyleType.Dialog: case BackgroundStyleType.XPColor:
                case BackgroundStyleType.BackFill: case BackgroundStyleType.FormFieldBack: case BackgroundStyleType.LoweredMedium:
                case BackgroundStyleType.Opaque: case BackgroundStyleType.BackColor: case BackgroundStyleType.Default:
                case BackgroundStyleType.FillBorder:
                    return Color.FromArgb(213, 223, 238);
                default:
                    return Color.FromArgb(226, 234, 243);
            }
        }

        public static void ChangeBackground(Control control, BackgroundStyleType style)
        {
            Color color = GetColor(style);
            if (!color.IsEmpty)
                control.BackColor = color;
        }

        // The font follows the words of the style's name: its size (ExtraSmall .. ExtraLarge), its
        // weight and slant, its face (Monospace, Trebuchet, Bentley) and its colour.
        public static void ChangeFont(Control control, FontStyleType style)
        {
            if (style == FontStyleType.NotSet || style == FontStyleType.MatchText)
                return;
            string n = style.ToString();
            Func<string[], bool> has = words => words.Any(n.Contains);
            FontStyle fs = (has(new[] { "Bold", "Strong", "Semibold", "Title" }) ? FontStyle.Bold : 0)
                | (n.Contains("Italic") ? FontStyle.Italic : 0) | (n.Contains("Underline") ? FontStyle.Underline : 0);
            float size = has(new[] { "ExtraSmall", "VerySmall", "Inactive" }) ? 6.75f : has(new[] { "Small", "Sub" }) ? 8f
                : has(new[] { "ExtraLarge", "Big" }) ? 14.25f : has(new[] { "Large", "Title" }) ? 12f : n.Contains("Medium") ? 9.75f : 8.25f;
            string face = has(new[] { "Monospace", "Number" }) ? "Courier New" : has(new[] { "Trebuchet", "Bentley" }) ? "Trebuchet MS" : "Tahoma";
            control.Font = new Font(face, size, fs);
            control.ForeColor = has(new[] { "Red", "Errors" }) ? Color.Red : n.Contains("SlateGray") ? Color.SlateGray
                : n.Contains("SteelBlue") ? Color.SteelBlue : has(new[] { "Inactive", "Locked", "Lighten", "Blur" }) ? Color.Gray : Color.Navy;
        }

        // The region of the pixels that differ from color (exclude) or that match it (!exclude).
        public static Region GetRegion(Bitmap bitmap, Color color, bool exclude)
        {
            Region region = new Region();
            region.MakeEmpty();
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    if ((bitmap.GetPixel(x, y).ToArgb() != color.ToArgb()) == exclude)
                        region.Union(new Rectangle(x, y, 1, 1));
            return region;
        }

        public static void MakeRoundedCorners(Control control)
        {
            const int d = 12;
            int w = control.Width, h = control.Height;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(w - d, 0, d, d, 270, 90);
            path.AddArc(w - d, h - d, d, d, 0, 90);
            path.AddArc(0, h - d, d, d, 90, 90);
            path.CloseFigure();
            control.Region = new Region(path);
        }

        // A number shown with the given decimal places ("F") or digit grouping ("N"); any other
        // text, or places < 0, is shown as given.
        internal static string FormatNumber(string text, long places, string format)
        {
            double v;
            if (places < 0 || text == null || !double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, AcquityResources.NumericFormat, out v))
                return text;
            return v.ToString(format + places, AcquityResources.NumericFormat);
        }

        internal static TextFormatFlags Align(ContentAlignment a)
        {
            int v = (int)a;
            return ((v & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : (v & 0x444) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left)
                | ((v & 0x070) != 0 ? TextFormatFlags.VerticalCenter : (v & 0x700) != 0 ? TextFormatFlags.Bottom : TextFormatFlags.Top);
        }
    }

    public class ConsoleLabel : Label, IConsoleControl, ISupportInitialize
    {
        public enum NumericFormatEnum { Decimal, E13, Fixed, Free, General, IntegerPositive, Normal, Number, NumberText, Standard, Thousands, eFixedPoint }

        BackgroundStyleType backStyle;
        FontStyleType fontStyle;
        bool offline, wordWrap = true, truncate;
        string units = "";

        public BackgroundStyleType ConsoleBackStyle { get { return backStyle; } set { backStyle = value; ConsoleStyles.ChangeBackground(this, value); } }
        public FontStyleType ConsoleFontStyle { get { return fontStyle; } set { fontStyle = value; ConsoleStyles.ChangeFont(this, value); } }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Invalidate(); } } }
        public bool Exclusive { get; set; }
        public int DecimalPlaces { get; set; } = -1;
        public NumericFormatEnum NumericFormat { get; set; }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; Invalidate(); } }
        public string Units { get { return units; } set { units = value ?? ""; } }

        // Numbers are shown with DecimalPlaces, followed by the units.
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = ConsoleStyles.FormatNumber(value, DecimalPlaces, NumericFormat == NumericFormatEnum.Thousands ? "N" : "F") + units; }
        }

        // The text, cut with an ellipsis where it does not fit.
        public string TruncatedText { get { return Text; } set { truncate = true; Text = value; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Image != null)
                DrawImage(e.Graphics, Image, ClientRectangle, ImageAlign);
            TextFormatFlags flags = ConsoleStyles.Align(TextAlign) | (wordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            string text = Text;
            while (truncate && text.Length > 1 && !Fits(e.Graphics, text, flags))
                text = text.Substring(0, text.Length - 2) + "\u2026";
            // Silver is the offline look a value was designed with; online it shows in the console's navy.
            Color color = offline || !Enabled ? SystemColors.GrayText : ForeColor == Color.Silver ? Color.Navy : ForeColor;
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, color, flags);
        }

        bool Fits(Graphics g, string text, TextFormatFlags flags)
        {
            Size size = TextRenderer.MeasureText(g, text, Font, new Size(ClientSize.Width, int.MaxValue), flags);
            return wordWrap ? size.Height <= ClientSize.Height : size.Width <= ClientSize.Width;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ConsoleButton : Button, IConsoleControl, ISupportInitialize
    {
        BackgroundStyleType backStyle;
        FontStyleType fontStyle;
        bool offline, exclusive;
        string toolTip;

        public BackgroundStyleType ConsoleBackStyle { get { return backStyle; } set { backStyle = value; ConsoleStyles.ChangeBackground(this, value); } }
        public FontStyleType ConsoleFontStyle { get { return fontStyle; } set { fontStyle = value; ConsoleStyles.ChangeFont(this, value); } }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Enabled = !(offline || exclusive); } } }
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !(offline || exclusive); } } }
        public bool HasError { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ConsoleStyles.ToolTips.SetToolTip(this, value); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ConsoleCheckBox : CheckBox, IConsoleControl, ISupportInitialize
    {
        BackgroundStyleType backStyle;
        FontStyleType fontStyle;
        bool offline, exclusive;
        string toolTip;

        public BackgroundStyleType ConsoleBackStyle { get { return backStyle; } set { backStyle = value; ConsoleStyles.ChangeBackground(this, value); } }
        public FontStyleType ConsoleFontStyle { get { return fontStyle; } set { fontStyle = value; ConsoleStyles.ChangeFont(this, value); } }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Enabled = !(offline || exclusive); } } }
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !(offline || exclusive); } } }
        public bool HasError { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ConsoleStyles.ToolTips.SetToolTip(this, value); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ConsoleRadioButton : RadioButton, IConsoleControl, ISupportInitialize
    {
        BackgroundStyleType backStyle;
        FontStyleType fontStyle;
        bool offline, exclusive;
        string toolTip;

        public BackgroundStyleType ConsoleBackStyle { get { return backStyle; } set { backStyle = value; ConsoleStyles.ChangeBackground(this, value); } }
        public FontStyleType ConsoleFontStyle { get { return fontStyle; } set { fontStyle = value; ConsoleStyles.ChangeFont(this, value); } }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Enabled = !(offline || exclusive); } } }
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !(offline || exclusive); } } }
        public bool HasError { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ConsoleStyles.ToolTips.SetToolTip(this, value); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ConsoleDropdown : ComboBox, IConsoleControl, ISupportInitialize
    {
        BackgroundStyleType backStyle;
        FontStyleType fontStyle;
        bool offline, exclusive;
        string toolTip;

        public BackgroundStyleType ConsoleBackStyle { get { return backStyle; } set { backStyle = value; ConsoleStyles.ChangeBackground(this, value); } }
        public FontStyleType ConsoleFontStyle { get { return fontStyle; } set { fontStyle = value; ConsoleStyles.ChangeFont(this, value); } }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Enabled = !(offline || exclusive); } } }
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !(offline || exclusive); } } }
        public bool HasError { get; set; }
        public ImageList Images { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ConsoleStyles.ToolTips.SetToolTip(this, value); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // A numeric entry box: HasError is set while the text is not a number from Minimum to Maximum.
    public class ConsoleTextBox : TextBox, IConsoleControl, ISupportInitialize
    {
        public enum InitializationTypeEnum { None, Auto, DirectText, Manual, Variant }

        public ErrorProvider errorProvider = new ErrorProvider();
        BackgroundStyleType backStyle;
        FontStyleType fontStyle;
        bool offline, exclusive;
        string toolTip;
        float minimum = float.MinValue, maximum = float.MaxValue;

        public BackgroundStyleType ConsoleBackStyle { get { return backStyle; } set { backStyle = value; ConsoleStyles.ChangeBackground(this, value); } }
        public FontStyleType ConsoleFontStyle { get { return fontStyle; } set { fontStyle = value; ConsoleStyles.ChangeFont(this, value); } }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Enabled = !(offline || exclusive); } } }
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !(offline || exclusive); } } }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ConsoleStyles.ToolTips.SetToolTip(this, value); } }
        public bool HasError { get; set; }
        public long DecimalPlaces { get; set; } = -1;
        public float Minimum { get { return minimum; } set { minimum = value; Check(); } }
        public float Maximum { get { return maximum; } set { maximum = value; Check(); } }
        public bool OffIsZero { get; set; }
        public InitializationTypeEnum InitializationType { get; set; }
        public string ValidationSchema { get; set; }
        public string ValidationXPath { get; set; }
        public string ValidationElement { get; set; }

        public bool IsBlank { get { return Text.Trim().Length == 0; } }

        // The text with '.' as decimal separator.
        public string InvariantText
        {
            get { return Text.Replace(AcquityResources.NumericFormat.NumberDecimalSeparator, "."); }
            set { Text = ConsoleStyles.FormatNumber(value.Replace(".", AcquityResources.NumericFormat.NumberDecimalSeparator), DecimalPlaces, "F"); }
        }

        public float Value
        {
            get { float v; return float.TryParse(Text, NumberStyles.Float, AcquityResources.NumericFormat, out v) ? v : 0; }
            set
            {
                if (value != Value || IsBlank)
                    Text = DecimalPlaces < 0 ? value.ToString(AcquityResources.NumericFormat) : value.ToString("F" + DecimalPlaces, AcquityResources.NumericFormat);
            }
        }

        void Check()
        {
            float v;
            HasError = !IsBlank && !(float.TryParse(Text, NumberStyles.Float, AcquityResources.NumericFormat, out v) && v >= minimum && v <= maximum);
            errorProvider.SetError(this, HasError ? string.Format(AcquityResources.NumericFormat, "Enter a number from {0} to {1}", minimum, maximum) : "");
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Check();
            base.OnTextChanged(e);
        }

        // Enter in a box holding a value out of range does not accept the dialog.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            return (keyData == Keys.Enter && HasError) || base.ProcessDialogKey(keyData);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ConsoleTextBox2 : ConsoleTextBox
    {
        public ConsoleTextBox TextBox { get { return this; } }
    }

    public class ConsoleGroupBox : GroupBox, IConsoleControl, ISupportInitialize
    {
        BackgroundStyleType backStyle;
        FontStyleType fontStyle;
        string toolTip;

        public BackgroundStyleType ConsoleBackStyle { get { return backStyle; } set { backStyle = value; ConsoleStyles.ChangeBackground(this, value); } }
        public FontStyleType ConsoleFontStyle { get { return fontStyle; } set { fontStyle = value; ConsoleStyles.ChangeFont(this, value); } }
        public bool Offline { get; set; }
        public bool Exclusive { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ConsoleStyles.ToolTips.SetToolTip(this, value); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ConsolePanel : Panel, IConsoleControl, ISupportInitialize
    {
        BackgroundStyleType backStyle;
        FontStyleType fontStyle;
        bool roundedCorners;

        public BackgroundStyleType ConsoleBackStyle { get { return backStyle; } set { backStyle = value; ConsoleStyles.ChangeBackground(this, value); } }
        public FontStyleType ConsoleFontStyle { get { return fontStyle; } set { fontStyle = value; ConsoleStyles.ChangeFont(this, value); } }
        public bool Offline { get; set; }
        public bool Exclusive { get; set; }
        public bool RoundedCorners { get { return roundedCorners; } set { roundedCorners = value; Round(); } }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Round();
        }

        void Round()
        {
            if (roundedCorners)
                ConsoleStyles.MakeRoundedCorners(this);
            else
                Region = null;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public static class LED
    {
        // Off is the state of an LED that has not been told otherwise. The instrument's status
        // names its LED On, Off or Flashing; Green is lit, Mask is the shape of the LED.
        public enum Mode { Off, On, Green, Flashing, PassivelyOn, Disabled, NONE, Mask }

        internal static Mode Parse(string text)
        {
            Mode mode;
            return Enum.TryParse(text, true, out mode) ? mode : Mode.NONE;
        }

        // A round LED; a flashing one is dark in its off phase (lit false). The mask is white on black.
        internal static Bitmap Draw(Size size, Mode mode, bool lit)
        {
            Bitmap bmp = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
            Rectangle r = new Rectangle(0, 0, bmp.Width - 1, bmp.Height - 1);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (mode == Mode.Mask)
                    g.Clear(Color.Black);
                else
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                Color c = mode == Mode.Mask ? Color.White : mode == Mode.Disabled ? Color.Gainsboro
                    : mode == Mode.Off || (mode == Mode.Flashing && !lit) ? Color.DimGray : Color.LimeGreen;
                if (mode != Mode.NONE)
                    using (Brush b = new SolidBrush(c))
                        g.FillEllipse(b, r);
                if (mode != Mode.NONE && mode != Mode.Mask)
                    g.DrawEllipse(Pens.DarkSlateGray, r);
            }
            return bmp;
        }
    }

    public class ConsoleStatusLED : Control, ISupportInitialize
    {
        LED.Mode mode;
        bool lit = true;
        readonly Timer blink = new Timer { Interval = 500 };

        public ConsoleStatusLED()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            blink.Tick += (s, e) => { lit = !lit; Invalidate(); };
        }

        protected override Size DefaultSize { get { return new Size(16, 16); } }

        public LED.Mode Mode
        {
            get { return mode; }
            set { mode = value; lit = true; blink.Enabled = value == LED.Mode.Flashing; Invalidate(); }
        }

        public LED.Mode StringToMode(string ledState)
        {
            return LED.Parse(ledState);
        }

        public Bitmap LEDBitmap(LED.Mode ledMode)
        {
            return LED.Draw(Size, ledMode, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Bitmap bmp = LED.Draw(Size, mode, lit))
                e.Graphics.DrawImage(bmp, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                blink.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // The navigator tree: selecting a node calls what was registered for its path, the node
    // names from the registering plug-in's node down joined with '|'.
    public class ConsoleTreeView : TreeView
    {
        public delegate void TreeViewDelegate();

        readonly Dictionary<string, TreeViewDelegate> callbacks = new Dictionary<string, TreeViewDelegate>();

        public void SetCallback(string path, TreeViewDelegate callback)
        {
            callbacks[path] = callback;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            string path = null;
            for (TreeNode node = e.Node; node != null; node = node.Parent)
            {
                path = path == null ? node.Name : node.Name + "|" + path;
                TreeViewDelegate callback;
                if (callbacks.TryGetValue(path, out callback))
                {
                    callback();
                    return;
                }
            }
        }
    }

    // The "launch console" button of a control panel shown outside the console.
    public class CPConsoleButton : Button
    {
        public CPConsoleButton(Control parent, bool visible)
        {
            Text = "Console";
            AutoSize = true;
            Visible = visible;
            Click += LaunchConsoleMenuEvent;
            parent.Controls.Add(this);
        }

        public string ConsoleArgs { get; set; }

        // This process is the console when its program holds the console's main window.
        public static bool IsStandaloneConsole
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                return entry != null && entry.GetTypes().Any(t => typeof(IParentForm).IsAssignableFrom(t));
            }
        }

        public void LaunchConsoleMenuEvent(object sender, EventArgs e)
        {
            Process.Start(Application.ExecutablePath, ConsoleArgs ?? "");
        }

        // The alarm text (empty when there is none) is shown as the button's tip and colour.
        public void SetState(string alarmText)
        {
            ConsoleStyles.ToolTips.SetToolTip(this, alarmText);
            BackColor = string.IsNullOrEmpty(alarmText) ? SystemColors.Control : Color.Yellow;
        }
    }

    // A small window with a detail text, shown where the caller puts it; it hides when clicked
    // or, when asked, when it loses the focus. Size 0 holds a line or two, each step more.
    public class ComponentInfo : Form
    {
        readonly Label text = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };

        public ComponentInfo(bool hideOnDeactivate, int size)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = SystemColors.Info;
            Size = new Size(240, 40 + 30 * size);
            Controls.Add(text);
            text.Click += (s, e) => Hide();
            if (hideOnDeactivate)
                Deactivate += (s, e) => Hide();
        }

        public void SetText(string detail)
        {
            text.Text = detail;
        }

        public void Display(bool activate)
        {
            Show();
            if (activate)
                Activate();
        }
    }

    // Shows the degasser's health-check state (the instrument's tDegasserHealthCheckState texts)
    // as a sign with a tip: grey while powering up, amber when a check is recommended.
    public class IndicateDegasserState
    {
        public enum DegasserStateEnum { Unknown = -1, PoweringUp, NotRecommended, Recommended }

        readonly PictureBox pictureBox;
        readonly ToolTip toolTip;
        readonly string filenameRoot;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IndicateDegasserState(PictureBox pictureBox, ToolTip toolTip)
        {
            this.pictureBox = pictureBox;
            this.toolTip = toolTip;
            filenameRoot = new IdentityInfo(Assembly.GetCallingAssembly()).FilenameRoot;
        }

        string StateText(DegasserStateEnum state)
        {
            return AcquityResources.GetICSEnumeration(filenameRoot, "tDegasserHealthCheckState", "DegasserHealthCheckState" + state + "_" + (int)state);
        }

        public DegasserStateEnum ReturnTheDegasserStateEnum(string healthCheckState)
        {
            foreach (DegasserStateEnum state in Enum.GetValues(typeof(DegasserStateEnum)))
                if (state != DegasserStateEnum.Unknown && StateText(state) == healthCheckState)
                    return state;
            return DegasserStateEnum.Unknown;
        }

        public void ShowDegasserStateImage(DegasserStateEnum state)
        {
            pictureBox.Visible = state == DegasserStateEnum.PoweringUp || state == DegasserStateEnum.Recommended;
            if (!pictureBox.Visible)
                return;
            Bitmap bmp = new Bitmap(Math.Max(pictureBox.Width, 1), Math.Max(pictureBox.Height, 1));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Rectangle r = new Rectangle(0, 0, bmp.Width - 1, bmp.Height - 1);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillEllipse(state == DegasserStateEnum.Recommended ? Brushes.Orange : Brushes.Silver, r);
                using (Font font = new Font("Tahoma", Math.Max(r.Height / 2, 6), FontStyle.Bold))
                    TextRenderer.DrawText(g, "!", font, r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            Image old = pictureBox.Image;
            pictureBox.Image = bmp;
            if (old != null)
                old.Dispose();
            toolTip.SetToolTip(pictureBox, "Degasser health check: " + StateText(state));
        }
    }

    // The picture of an instrument in the navigator, with its LEDs. The pictures come from the
    // console's image library, which is not here: they are drawn, the module's name on a panel.
    public class InstrumentImage : UserControl
    {
        public enum StackLocation { Right }

        protected PictureBox pictureBox;
        protected Bitmap bitmap;
        protected Bitmap bitmapHighLighted;
        protected PictureBox[] leds = new PictureBox[0];
        protected Point[] ledLocations = new Point[0];
        protected float scaling = 1;
        protected bool needsTransparentBackground;

        readonly string moduleName;
        readonly Timer blink = new Timer { Interval = 500 };
        LED.Mode[] modes = new LED.Mode[0];
        bool lit = true;
        string toolTipText;

        public InstrumentImage()
        {
        }

        public InstrumentImage(string moduleName, StackLocation location, int position)
        {
            this.moduleName = moduleName;
            blink.Tick += (s, e) => { lit = !lit; ShowLeds(); };
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; ConsoleStyles.ToolTips.SetToolTip(pictureBox ?? (Control)this, value); }
        }

        protected bool LoadImagesFromUIAssy(string bitmapFile, string highLightedBitmapFile)
        {
            bitmap = DrawPicture(false);
            bitmapHighLighted = DrawPicture(true);
            return true;
        }

        Bitmap DrawPicture(bool highlighted)
        {
            Bitmap bmp = new Bitmap(Math.Max(Width, 8), Math.Max(Height, 8));
            Rectangle r = new Rectangle(1, 1, bmp.Width - 3, bmp.Height - 3);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush b = new LinearGradientBrush(r, Color.White, Color.Silver, 90f))
            using (Pen p = new Pen(highlighted ? Color.DeepSkyBlue : Color.Gray, highlighted ? 3 : 1))
            {
                g.FillRectangle(b, r);
                g.DrawRectangle(p, r);
                TextRenderer.DrawText(g, moduleName, Font, r, Color.Navy, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
            return bmp;
        }

        protected void InitializeBase(int ledCount)
        {
            modes = new LED.Mode[ledCount];
            if (needsTransparentBackground)
                BackColor = Color.Transparent;
            pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox.Image = bitmap;
            pictureBox.MouseEnter += (s, e) => pictureBox.Image = bitmapHighLighted;
            pictureBox.MouseLeave += (s, e) => pictureBox.Image = bitmap;
            pictureBox.Click += (s, e) => OnClick(e);
            ShowLeds();
            Rescale();
        }

        public virtual void FinalUpdate()
        {
        }

        // One state text per LED: On, Off, Flashing, Green ...
        public void UpdateLedStates(string[] states)
        {
            for (int i = 0; i < modes.Length && i < states.Length; i++)
                modes[i] = LED.Parse(states[i]);
            blink.Enabled = modes.Contains(LED.Mode.Flashing);
            ShowLeds();
        }

        void ShowLeds()
        {
            for (int i = 0; i < leds.Length && i < modes.Length; i++)
            {
                Image old = leds[i].Image;
                leds[i].Image = LED.Draw(leds[i].Size, modes[i], lit);
                if (old != null)
                    old.Dispose();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Rescale();
        }

        void Rescale()
        {
            if (bitmap == null || pictureBox == null)
                return;
            scaling = (float)Width / bitmap.Width;
            for (int i = 0; i < leds.Length && i < ledLocations.Length; i++)
                leds[i].Location = new Point((int)(ledLocations[i].X * scaling), (int)(ledLocations[i].Y * scaling));
            FinalUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                blink.Dispose();
            base.Dispose(disposing);
        }
    }

    // A control laid over an instrument image, kept at its place in the unscaled picture.
    public class InstrumentImageOverlay
    {
        readonly Control control;
        Point? origin;

        public InstrumentImageOverlay(Control control)
        {
            this.control = control;
        }

        public void Reposition(float scaling)
        {
            if (origin == null)
                origin = control.Location;
            control.Location = new Point((int)(origin.Value.X * scaling), (int)(origin.Value.Y * scaling));
            control.BringToFront();
        }
    }

    // F1 shows the help topic last set: a page (keyword) of a help file merged into the console's
    // help file (helpFile), or of the help file itself when none is given.
    public class F1HelpFilter : IMessageFilter
    {
        static string subFile, topic, helpFile;
        static bool installed;

        public bool PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;
            if (m.Msg != WM_KEYDOWN || (Keys)(int)m.WParam != Keys.F1)
                return false;
            ShowContextHelp();
            return true;
        }

        public static void SetHelpID(Control control, string subFile, string keyword)
        {
            SetHelpID(control, subFile, keyword, null);
        }

        public static void SetHelpID(Control control, string subFile, string keyword, string helpFile)
        {
            F1HelpFilter.subFile = subFile;
            F1HelpFilter.topic = keyword;
            F1HelpFilter.helpFile = helpFile;
            if (!installed)
            {
                installed = true;
                Application.AddMessageFilter(new F1HelpFilter());
            }
        }

        // The topic is the string helpId of the control's assembly.
        public static void SetDriverHelp(IdentityInfo info, Control control, string helpId)
        {
            Assembly a = control.GetType().Assembly;
            SetHelpID(control, info.HelpSubFile + ".chm::", new ResourceManager(a.GetName().Name, a).GetString(helpId), info.HelpFile + ".chm");
        }

        public static void SetDefaultHelpID()
        {
            subFile = topic = helpFile = null;
        }

        public static void GetHelpID(ref string subFile, ref string keyword)
        {
            subFile = F1HelpFilter.subFile;
            keyword = topic;
        }

        public static void GetHelpID(ref string subFile, ref string keyword, ref string helpFile)
        {
            GetHelpID(ref subFile, ref keyword);
            helpFile = F1HelpFilter.helpFile;
        }

        public static void SetPreviousHelpID(string subFile, string keyword)
        {
            SetHelpID(null, subFile, keyword);
        }

        public static void SetPreviousHelpID(string subFile, string keyword, string helpFile)
        {
            SetHelpID(null, subFile, keyword, helpFile);
        }

        public static void ShowContextHelp()
        {
            string file = string.IsNullOrEmpty(helpFile) ? (subFile ?? "").Replace("::", "") : helpFile;
            if (file.Length > 0)
                Help.ShowHelp(Form.ActiveForm, file, HelpNavigator.Topic, string.IsNullOrEmpty(subFile) ? topic : subFile + "/" + topic);
        }
    }
}

namespace Talrelor.Controls
{
    // A bar counter: Value between Minimum and Maximum (an unbounded counter grows past it),
    // filled in the colour of its range, with set and warning point lines, the value and units,
    // and the extents below the bar.
    public class CounterControl : UserControl, Talrelor.ACQUITY.IConsoleControl, ISupportInitialize
    {
        double value, setPoint = 100;
        string units = "";
        bool offline;
        Talrelor.ACQUITY.BackgroundStyleType backStyle;
        Talrelor.ACQUITY.FontStyleType fontStyle;

        public CounterControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public double Value { get { return value; } set { this.value = value; Invalidate(); } }
        public double SetPoint { get { return setPoint; } set { setPoint = value; Invalidate(); } }
        public double Threshold { get { return SetPoint; } set { SetPoint = value; } }
        public string Units { get { return units; } set { units = value ?? ""; Invalidate(); } }
        public bool Offline { get { return offline; } set { offline = value; Invalidate(); } }
        public bool Exclusive { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; } = 100;
        public double WarningPoint { get; set; } = 90;
        public bool EnableWarningPoint { get; set; }
        public bool Unbounded { get; set; }
        public int DecimalPlaces { get; set; }
        public int CounterY { get; set; }
        public int CounterHeight { get; set; }
        public Orientation Orientation { get; set; }
        public bool ShowValue { get; set; } = true;
        public bool ShowExtents { get; set; }
        public bool ShowMinimum { get; set; } = true;
        public bool ShowMaximum { get; set; } = true;
        public bool ShowSetPointLine { get; set; }
        public bool ShowWarningPointLine { get; set; }
        public bool ShowTickMarks { get; set; }
        public bool EnableThumbDragging { get; set; }
        public bool RoundedShape { get; set; }
        public bool IsWaste { get; set; }
        public Color BackFillColor { get; set; } = SystemColors.Control;
        public Color BelowSetFillColor { get; set; } = Color.Green;
        public Color AboveSetPointFillColor { get; set; } = Color.Green;
        public Color AboveWarningPointFillColor { get; set; } = Color.Orange;
        public Color SetWarningPointColor { get; set; } = Color.Orange;
        public Talrelor.ACQUITY.BackgroundStyleType ConsoleBackStyle { get { return backStyle; } set { backStyle = value; Talrelor.ACQUITY.ConsoleStyles.ChangeBackground(this, value); } }
        public Talrelor.ACQUITY.FontStyleType ConsoleFontStyle { get { return fontStyle; } set { fontStyle = value; Talrelor.ACQUITY.ConsoleStyles.ChangeFont(this, value); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle bar = new Rectangle(0, CounterY, Width - 1, CounterHeight > 0 ? CounterHeight : Height - 1 - CounterY);
            bool vertical = Orientation == Orientation.Vertical;
            double max = Unbounded ? Math.Max(Maximum, value) : Maximum;
            Func<double, float> at = v => max > Minimum ? (float)Math.Max(0, Math.Min(1, (v - Minimum) / (max - Minimum))) : 0;
            Color fill = EnableWarningPoint && value >= WarningPoint ? AboveWarningPointFillColor : value > setPoint ? AboveSetPointFillColor : BelowSetFillColor;
            float f = at(value);
            using (Brush b = new SolidBrush(BackFillColor))
                g.FillRectangle(b, bar);
            using (Brush b = new SolidBrush(fill))
                g.FillRectangle(b, vertical ? new RectangleF(bar.X, bar.Bottom - f * bar.Height, bar.Width, f * bar.Height) : new RectangleF(bar.X, bar.Y, f * bar.Width, bar.Height));
            Action<double, Color> mark = (v, c) =>
            {
                float p = at(v);
                using (Pen pen = new Pen(c, 2))
                    if (vertical)
                        g.DrawLine(pen, bar.Left, bar.Bottom - p * bar.Height, bar.Right, bar.Bottom - p * bar.Height);
                    else
                        g.DrawLine(pen, bar.Left + p * bar.Width, bar.Top, bar.Left + p * bar.Width, bar.Bottom);
            };
            if (ShowSetPointLine)
                mark(setPoint, ForeColor);
            if (ShowWarningPointLine && EnableWarningPoint)
                mark(WarningPoint, SetWarningPointColor);
            g.DrawRectangle(Pens.Gray, bar);
            Color text = offline || !Enabled ? SystemColors.GrayText : ForeColor;
            string format = "F" + Math.Max(DecimalPlaces, 0);
            if (ShowValue)
                TextRenderer.DrawText(g, (value.ToString(format) + " " + units).Trim(), Font, bar, text, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            Rectangle below = new Rectangle(0, bar.Bottom + 1, Width, Math.Max(Height - bar.Bottom - 1, 0));
            if (ShowExtents && ShowMinimum)
                TextRenderer.DrawText(g, Minimum.ToString(format), Font, below, text, TextFormatFlags.Left);
            if (ShowExtents && ShowMaximum)
                TextRenderer.DrawText(g, max.ToString(format), Font, below, text, TextFormatFlags.Right);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
