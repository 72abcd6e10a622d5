// Stand-in for the compact console's controls (the maker's), which are not here: the labels,
// inputs and panels of an instrument page, built on WinForms. A page sets them by name from its
// status and defaults (PageControl), and switches its inputs on while it is being edited.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
    interface IEditable
    {
        bool Editing { get; set; }
    }

    static class ControllerStyle
    {
        public static Font Font(Font font, FontStyleType style)
        {
            string s = style.ToString();
            return new Font(font, (s.Contains("Bold") ? FontStyle.Bold : 0) | (s.Contains("Italic") ? FontStyle.Italic : 0));
        }

        public static int TabIndex(Point cell)
        {
            return cell.X * 100 + cell.Y;
        }
    }

    public class ControllerLabel : Label
    {
        public ControllerLabel(IContainer container)
        {
            container.Add(this);
        }

        public BackgroundStyleType BackStyle
        {
            set { BorderStyle = value == BackgroundStyleType.FillBorder ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        public FontStyleType FontStyle
        {
            set { Font = ControllerStyle.Font(Font, value); }
        }
    }

    // Shows a value the instrument reports; in red while it reports an error.
    public class ControllerReadbackLabel : ControllerLabel
    {
        public ControllerReadbackLabel(IContainer container) : base(container)
        {
        }

        public bool UpdateText { get; set; }

        public bool Error
        {
            set { ForeColor = value ? Color.Red : SystemColors.ControlText; }
        }
    }

    // Shows one of its items; while editing, a click selects the next one.
    public class ControllerSelectorLabel : ControllerReadbackLabel, IEditable
    {
        int selection;

        public ControllerSelectorLabel(IContainer container) : base(container)
        {
        }

        public List<string> Items { get; } = new List<string>();
        public bool Editing { get; set; }
        public bool Exclusive { get; set; }
        public bool Offline { get; set; }

        public Point ControlTabIndex
        {
            set { TabIndex = ControllerStyle.TabIndex(value); }
        }

        public int Selection
        {
            get { return selection; }
            set
            {
                selection = value;
                Text = value >= 0 && value < Items.Count ? Items[value] : "";
            }
        }

        public string Value
        {
            get { return Selection.ToString(); }
            set { Selection = int.Parse(value); }
        }

        protected override void OnClick(EventArgs e)
        {
            if (Editing && !Offline && !Exclusive && Items.Count > 0)
                Selection = (Selection + 1) % Items.Count;
            base.OnClick(e);
        }
    }

    // A number the user may type while the page is edited; it keeps to its range and precision, and
    // reports each accepted change.
    public class ControllerWritableLabel : TextBox, IEditable
    {
        public delegate void ValueChangedEventHandler(object sender, ValueEventArgs e);

        public class ValueEventArgs : EventArgs
        {
            public readonly double Value;

            public ValueEventArgs(double value)
            {
                Value = value;
            }
        }

        public event ValueChangedEventHandler ValueChanged;
        bool editing;
        string accepted = "";

        public ControllerWritableLabel()
        {
            // A WinForms TextBox starts editable with a Fixed3D border, but this one starts
            // read-only and borderless until Editing turns input on.
            ReadOnly = true;
            BorderStyle = BorderStyle.None;
        }

        public BackgroundStyleType BackStyle { get; set; }
        public bool Exclusive { get; set; }
        public bool Offline { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public int Precision { get; set; }
        public double RangeExceptionValue { get; set; }
        public bool UpdateText { get; set; }
        public bool ZeroIsOff { get; set; }

        public FontStyleType FontStyle
        {
            set { Font = ControllerStyle.Font(Font, value); }
        }

        public Point ControlTabIndex
        {
            set { TabIndex = ControllerStyle.TabIndex(value); }
        }

        /// <summary>
        /// Unlike TextBox.TextAlign, which takes a HorizontalAlignment and can be read, this takes
        /// a ContentAlignment, has no getter and keeps only the horizontal part of its name:
        /// MiddleRight gives Right, TopCenter gives Center, and anything else gives Left.
        /// </summary>
        public new ContentAlignment TextAlign
        {
            set
            {
                string s = value.ToString();
                base.TextAlign = s.EndsWith("Right") ? HorizontalAlignment.Right : s.EndsWith("Center") ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }

        public bool Editing
        {
            get { return editing; }
            set
            {
                editing = value;
                ReadOnly = !value || Offline || Exclusive;
                BorderStyle = ReadOnly ? BorderStyle.None : BorderStyle.Fixed3D;
                if (!value && Parent != null)
                    BackColor = Parent.BackColor;
            }
        }

        public string Value
        {
            get { return Text; }
            set { ForceText(value); }
        }

        // Shows text without reporting a change.
        public void ForceText(string text)
        {
            double v;
            Text = accepted = double.TryParse(text, out v) ? Format(v) : text;
        }

        string Format(double v)
        {
            return ZeroIsOff && v == 0 ? "Off" : v.ToString("F" + Precision);
        }

        void Accept()
        {
            double v;
            if (ReadOnly || Text == accepted)
                return;
            if (!double.TryParse(Text, out v) || ((v < Minimum || v > Maximum) && !v.Equals(RangeExceptionValue)))
            {
                Text = accepted;
                return;
            }
            Text = accepted = Format(v);
            ControlPanel panel = Parent as ControlPanel;
            if (panel != null)
                BackColor = panel.ColorChanged;
            if (ValueChanged != null)
                ValueChanged(this, new ValueEventArgs(v));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Accept();
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Accept();
            base.OnLeave(e);
        }
    }

    // A check box that the user may change only while the page is edited.
    public class ControllerCheckBox : CheckBox, IEditable
    {
        public ControllerCheckBox(IContainer container)
        {
            container.Add(this);
            // A WinForms CheckBox toggles on click because AutoCheck starts true, but this one
            // starts with clicks ignored, and only Editing turns them back on.
            AutoCheck = false;
        }

        public BackgroundStyleType BackStyle { get; set; }

        public FontStyleType FontStyle
        {
            set { Font = ControllerStyle.Font(Font, value); }
        }

        public Point ControlTabIndex
        {
            set { TabIndex = ControllerStyle.TabIndex(value); }
        }

        public bool Editing
        {
            get { return AutoCheck; }
            set { AutoCheck = value; }
        }

        public string Value
        {
            get { return Checked ? "true" : "false"; }
            set { Checked = bool.Parse(value); }
        }
    }

    // Groups the inputs of a page; its inputs take ColorChanged once the user changes them.
    public class ControlPanel : Panel
    {
        BackgroundStyleType backStyle;

        public ControlPanel(IContainer container)
        {
            container.Add(this);
        }

        public Color BorderColor { get; set; }
        public Color ColorChanged { get; set; }
        public object CurrentValue { get; set; }

        public BackgroundStyleType BackStyle
        {
            set { backStyle = value; Invalidate(); }
        }

        public FontStyleType FontStyle
        {
            set { Font = ControllerStyle.Font(Font, value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (backStyle == BackgroundStyleType.FillBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }
    }
}
