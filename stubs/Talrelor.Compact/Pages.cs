// Stand-in for the compact console's page framework (the maker's), which is not here: an
// instrument's page interface (its SOAP client, page control and menu), the page controls, which
// show the page status document that the instrument's web service returns, the menu items with
// their accept panels, the status LED, the standard texts and the message box.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Talrelor.ACQUITY.CompactUtilities
{
    public class PageControl : UserControl
    {
        public delegate void UpdateUserControlsDelegate(string xml);

        // The system whose instrument the pages show.
        public static string SystemName;
        bool editing;

        public bool Editing
        {
            get { return editing; }
            set
            {
                editing = value;
                foreach (IEditable c in Editables(this))
                    c.Editing = value;
            }
        }

        /// <summary>
        /// WinForms Control.Focused is read-only and is true only when the control itself has
        /// focus, but this one is true when it or any child has focus, and setting it to true calls
        /// Focus while setting it to false does nothing.
        /// </summary>
        public new bool Focused
        {
            get { return ContainsFocus; }
            set { if (value) Focus(); }
        }

        static IEnumerable<IEditable> Editables(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is IEditable)
                    yield return (IEditable)c;
                foreach (IEditable e in Editables(c))
                    yield return e;
            }
        }

        protected void Initialize()
        {
            Editing = false;
        }

        public void UpdateUserControls(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            Show(doc);
        }

        // Sets each control named in the ControlsState of this page (the Page element whose Name is
        // this control's) from its Text, Selection and Error.
        internal void Show(XmlDocument doc)
        {
            XmlNode page = doc.SelectSingleNode(string.Format("/*/Page[Name='{0}']/ControlsState", Name));
            if (page == null)
                return;
            foreach (XmlElement state in page.ChildNodes.OfType<XmlElement>())
            {
                Control c = Controls.Find(state.Name, true).FirstOrDefault();
                if (c != null)
                    foreach (XmlElement v in state.ChildNodes.OfType<XmlElement>())
                        Set(c, v.Name, v.InnerText);
            }
        }

        static void Set(Control c, string what, string value)
        {
            ControllerWritableLabel input = c as ControllerWritableLabel;
            ControllerReadbackLabel readback = c as ControllerReadbackLabel;
            ControllerSelectorLabel selector = c as ControllerSelectorLabel;
            LEDStatusControl led = c as LEDStatusControl;
            if (what == "Text" && input != null && input.UpdateText && !input.Editing)
                input.ForceText(value);
            else if (what == "Text" && input == null && (readback == null || readback.UpdateText))
                c.Text = value;
            else if (what == "Selection" && selector != null && !selector.Editing)
                selector.Selection = int.Parse(value);
            else if (what == "Selection" && led != null)
            {
                LEDState state;
                led.CurrentLEDState = Enum.TryParse(value, true, out state) ? state : LEDState.NONE;
            }
            else if (what == "Error" && readback != null)
                readback.Error = bool.Parse(value);
        }
    }

    // A page that keeps showing its instrument's status: once its window exists a thread asks for
    // the status every second (instrumentSpecificUpdate) and shows it (UpdateControls).
    public class UpdatingPageControl : PageControl
    {
        Thread poller;

        public bool Offline { get; private set; }
        public bool Exclusive { get; private set; }

        public virtual bool InitializeDefaults()
        {
            return true;
        }

        public virtual void instrumentSpecificUpdate(ref XmlNode xn)
        {
        }

        public virtual void UpdateControls(object statusXMLNode)
        {
            XmlDocument doc = statusXMLNode as XmlDocument;
            if (doc == null)
                return;
            XmlNode general = doc.SelectSingleNode("/*/Page/GeneralStatus");
            Offline = general["Offline"].InnerText == "true";
            Exclusive = general["Exclusive"].InnerText == "true";
            Show(doc);
        }

        public virtual void ApplyChanges(bool acknowledge)
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (poller == null)
            {
                poller = new Thread(Poll) { IsBackground = true, Name = Name };
                poller.Start();
            }
        }

        void Poll()
        {
            bool initialized = false;
            while (!IsDisposed)
            {
                try
                {
                    if (!initialized)
                        initialized = InitializeDefaults();
                    XmlNode xn = null;
                    instrumentSpecificUpdate(ref xn);
                    if (xn != null)
                        Invoke(new Action(() => UpdateControls(xn)));
                }
                catch (Exception e)
                {
                    Trace.WriteLine(Name + ": " + e.Message);
                }
                Thread.Sleep(1000);
            }
        }
    }

    // A page that starts an action with what the user entered.
    public class ActionPageControl : PageControl
    {
        public virtual void ApplyChanges()
        {
        }
    }

    public class InstrumentPageInterface
    {
        public delegate void ControlChangeEventHandler(object sender, PageControl control);

        // Raised when the page asks the console to show another control.
        public event ControlChangeEventHandler ControlChange;

        // Makes the instrument's SOAP client and page control, the ones its assembly defines; the
        // client keeps the path of its own address and goes to ipaddress ("host" or "host:port").
        public InstrumentPageInterface(string ipaddress)
        {
            Type[] types = GetType().Assembly.GetTypes();
            GenericInstrumentControl = (BaseWebService)Activator.CreateInstance(types.First(t => t.IsSubclassOf(typeof(BaseWebService))));
            Uri address = new Uri("http://" + ipaddress);
            GenericInstrumentControl.Url = new UriBuilder(GenericInstrumentControl.Url) { Host = address.Host, Port = address.Port }.Uri.ToString();
            PageControlInstance = (UpdatingPageControl)Activator.CreateInstance(
                types.First(t => t.IsSubclassOf(typeof(UpdatingPageControl)) && !types.Any(u => u.IsSubclassOf(t))));
        }

        public int StatusPriority { get; set; }
        public BaseWebService GenericInstrumentControl { get; private set; }
        public UpdatingPageControl PageControlInstance { get; private set; }
        public BaseMenuItem MainMenuItem { get; } = new BaseMenuItem();

        protected void OnControlChange(object sender, PageControl control)
        {
            if (ControlChange != null)
                ControlChange(sender, control);
        }
    }

    public class BaseMenuItem
    {
        public delegate void SelectEventHandler(object sender, EventArgs e);
        public delegate void ClickEventHandler(object sender, EventArgs e);

        public event SelectEventHandler Select;
        public event ClickEventHandler Click;

        public string Text { get; set; }
        public string MenuInfo { get; set; }
        public string ReferenceText { get; set; }
        public bool IsBaseMenu { get; set; }
        public bool Editing { get; set; }
        public bool ForceDisabled { get; set; }
        public bool ExclusiveEnabled { get; set; }
        public bool OfflineEnabled { get; set; }
        public int Selection { get; set; }
        public PageControl MainControl { get; set; }
        public AcknowledgeMenuPanel MenuDisplay { get; set; }
        public List<BaseMenuItem> MenuItems { get; } = new List<BaseMenuItem>();

        // Lets the item's panel accept or cancel the edit of its MainControl.
        public void SetupMenuDisplay()
        {
            MenuDisplay.Item = this;
        }

        // Whether the console lets the user choose the item, given the page's status.
        public bool IsEnabled(UpdatingPageControl page)
        {
            return !ForceDisabled && (OfflineEnabled || !page.Offline) && (ExclusiveEnabled || !page.Exclusive);
        }

        public void PerformClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        public void PerformSelect()
        {
            if (MenuDisplay != null && MenuDisplay.Item == null)
                SetupMenuDisplay();
            if (Select != null)
                Select(this, EventArgs.Empty);
        }

        internal void Accept()
        {
            if (Editing)
            {
                UpdatingPageControl page = MainControl as UpdatingPageControl;
                if (page != null)
                    page.ApplyChanges(false);
                else
                    ((ActionPageControl)MainControl).ApplyChanges();
            }
            MainControl.Editing = false;
        }
    }

    // The accept and cancel buttons that replace the menu while an item is edited.
    public class AcknowledgeMenuPanel : FlowLayoutPanel
    {
        internal BaseMenuItem Item;

        // Raised once the edit is accepted or cancelled.
        public event EventHandler Done;

        public AcknowledgeMenuPanel(string accept, string cancel)
        {
            FlowDirection = FlowDirection.TopDown;
            AutoSize = true;
            Add(accept, true);
            Add(cancel, false);
        }

        void Add(string text, bool accept)
        {
            Button b = new Button { Text = text, Width = 150 };
            b.Click += delegate
            {
                if (accept)
                    Item.Accept();
                else
                    Item.MainControl.Editing = false;
                if (Done != null)
                    Done(this, EventArgs.Empty);
            };
            Controls.Add(b);
        }
    }

    public enum LEDState { NONE, OFF, ON, FLASHING }

    public class LEDStatusControl : Control
    {
        readonly System.Windows.Forms.Timer blink = new System.Windows.Forms.Timer { Interval = 500 };
        LEDState state;
        bool lit = true;

        public LEDStatusControl()
        {
            DoubleBuffered = true;
            blink.Tick += delegate { lit = !lit; Invalidate(); };
        }

        public LEDState CurrentLEDState
        {
            get { return state; }
            set
            {
                state = value;
                blink.Enabled = value == LEDState.FLASHING;
                lit = true;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (state == LEDState.NONE)
                return;
            Color c = state != LEDState.OFF && lit ? Color.LimeGreen : Color.DarkGreen;
            int d = Math.Min(Width, Height) - 1;
            using (Brush b = new SolidBrush(c))
                e.Graphics.FillEllipse(b, 0, 0, d, d);
            e.Graphics.DrawEllipse(Pens.Black, 0, 0, d, d);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                blink.Dispose();
            base.Dispose(disposing);
        }
    }

    public static class StandardResources
    {
        static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "MenuItem_ParamEntry", "Edit" },
            { "MenuItem_ResetInstrument", "Reset" },
            { "AckMenu_Accept", "Accept" },
            { "AckMenu_Start", "Start" },
            { "AckMenu_Cancel", "Cancel" },
        };

        public static string GetString(string name)
        {
            // A name missing from this table throws KeyNotFoundException here, whereas
            // ResourceManager.GetString gives null for a missing name.
            return texts[name];
        }
    }

    public enum ControllerMessageBoxButtons { YesNo }

    public static class ControllerMessageBox
    {
        public static DialogResult Show(string text, ControllerMessageBoxButtons buttons)
        {
            return MessageBox.Show(text, Application.ProductName, (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), buttons.ToString()));
        }
    }
}
