// Stand-in for the maker's console framework, which is not here: the console's shared dialogs
// (message box, module information, choice among options, system startup, prep and shutdown)
// and the English resource context.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    // The console's message box: the type's icon, the text, the given buttons, and on request a
    // help button and a "do not ask again" box whose state is read back from LastDontAsk.
    public static class AcquityMessageBox
    {
        public enum MessageType { Information, Question, Ask, Caution, Error }

        public static bool LastDontAsk;

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type)
        {
            return Show(1, text, caption, buttons, type, false, null, null);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type, bool dontAsk)
        {
            return Show(1, text, caption, buttons, type, dontAsk, null, null);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type, string helpFile, string helpTopic)
        {
            return Show(1, text, caption, buttons, type, false, helpFile, helpTopic);
        }

        // defaultButton is the 1-based number of the button that Enter presses.
        public static DialogResult Show(int defaultButton, string text, string caption, MessageBoxButtons buttons, MessageType type)
        {
            return Show(defaultButton, text, caption, buttons, type, false, null, null);
        }

        static DialogResult Show(int defaultButton, string text, string caption, MessageBoxButtons buttons, MessageType type,
            bool dontAsk, string helpFile, string helpTopic)
        {
            using (Form form = Dialog.Create(caption))
            {
                Icon icon = type == MessageType.Error ? SystemIcons.Error : type == MessageType.Caution ? SystemIcons.Warning
                    : type == MessageType.Information ? SystemIcons.Information : SystemIcons.Question;
                PictureBox picture = new PictureBox();
                picture.Image = icon.ToBitmap();
                picture.SizeMode = PictureBoxSizeMode.AutoSize;
                Label label = Dialog.Label(text);
                CheckBox check = new CheckBox();
                check.Text = "Do not ask again";
                check.AutoSize = true;
                check.Visible = dontAsk;

                FlowLayoutPanel row = Dialog.Row();
                foreach (DialogResult result in Results(buttons))
                {
                    Button button = Dialog.Button(result.ToString(), result);
                    row.Controls.Add(button);
                    if (result == DialogResult.Cancel || result == DialogResult.No)
                        form.CancelButton = button;
                }
                form.AcceptButton = (Button)row.Controls[Math.Max(0, Math.Min(defaultButton, row.Controls.Count) - 1)];
                if (helpFile != null)
                    row.Controls.Add(Dialog.HelpButton(form, helpFile, helpTopic));

                TableLayoutPanel table = Dialog.Table(2);
                table.Controls.Add(picture, 0, 0);
                table.Controls.Add(label, 1, 0);
                table.Controls.Add(check, 1, 1);
                table.Controls.Add(row, 1, 2);
                form.Controls.Add(table);
                form.ActiveControl = (Control)form.AcceptButton;

                DialogResult answer = form.ShowDialog();
                LastDontAsk = check.Checked;
                return answer;
            }
        }

        static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default: return new[] { DialogResult.OK };
            }
        }
    }

    // Layout pieces shared by the dialogs of this file: every dialog sizes itself to its content.
    static class Dialog
    {
        public static Form Create(string caption)
        {
            Form form = new Form();
            form.Text = caption;
            Setup(form);
            return form;
        }

        public static void Setup(Form form)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public static TableLayoutPanel Table(int columns)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = columns;
            table.AutoSize = true;
            table.Padding = new Padding(8);
            return table;
        }

        public static FlowLayoutPanel Row()
        {
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.AutoSize = true;
            row.WrapContents = false;
            row.Anchor = AnchorStyles.Right;
            return row;
        }

        public static Label Label(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.MaximumSize = new Size(400, 0);
            return label;
        }

        public static Button Button(string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            return button;
        }

        public static Button HelpButton(Form form, string helpFile, string helpTopic)
        {
            Button button = Button("Help", DialogResult.None);
            button.Click += delegate { System.Windows.Forms.Help.ShowHelp(form, helpFile, HelpNavigator.Topic, helpTopic); };
            return button;
        }
    }

    // One choice offered on the system shutdown dialog: a prompt and its value ("true"/"false" for
    // a Boolean).
    public class ShutdownOption
    {
        public string configId;
        public string name;
        public string prompt;
        public TypeCode type;
        public string value;
    }

    // Shows a module's serial number, firmware, checksum and software versions; the serial number
    // can be changed and is read back from NewSerialNumber after OK.
    public class ModuleInformation : Form
    {
        readonly TextBox serialNumber = new TextBox();

        public ModuleInformation(string serial, string firmware, string checksum, string client, string server)
        {
            Dialog.Setup(this);

            serialNumber.Text = serial;
            serialNumber.Width = 160;
            TableLayoutPanel table = Dialog.Table(2);
            table.Controls.Add(Dialog.Label("Serial number:"), 0, 0);
            table.Controls.Add(serialNumber, 1, 0);
            string[] names = { "Firmware version:", "Firmware checksum:", "Console software version:", "Instrument server version:" };
            string[] values = { firmware, checksum, client, server };
            for (int i = 0; i < names.Length; i++)
            {
                table.Controls.Add(Dialog.Label(names[i]), 0, i + 1);
                table.Controls.Add(Dialog.Label(values[i]), 1, i + 1);
            }
            FlowLayoutPanel row = Dialog.Row();
            Button ok = Dialog.Button("OK", DialogResult.OK);
            Button cancel = Dialog.Button("Cancel", DialogResult.Cancel);
            row.Controls.Add(ok);
            row.Controls.Add(cancel);
            table.Controls.Add(row, 0, names.Length + 1);
            table.SetColumnSpan(row, 2);
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string NewSerialNumber
        {
            get { return serialNumber.Text.Trim(); }
        }
    }

    // A choice among up to three options (an option shows once its text is given). Setting is the
    // 0-based number of the chosen option.
    public class RadioParameterForm : Form
    {
        readonly Label prompt = Dialog.Label("");
        readonly RadioButton[] options = { new RadioButton(), new RadioButton(), new RadioButton() };

        public RadioParameterForm(string helpFile, string helpTopic)
        {
            Dialog.Setup(this);

            TableLayoutPanel table = Dialog.Table(1);
            table.Controls.Add(prompt);
            foreach (RadioButton option in options)
            {
                option.AutoSize = true;
                option.Visible = false;
                table.Controls.Add(option);
            }
            FlowLayoutPanel row = Dialog.Row();
            Button ok = Dialog.Button("OK", DialogResult.OK);
            Button cancel = Dialog.Button("Cancel", DialogResult.Cancel);
            row.Controls.Add(ok);
            row.Controls.Add(cancel);
            row.Controls.Add(Dialog.HelpButton(this, helpFile, helpTopic));
            table.Controls.Add(row);
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string Prompt
        {
            get { return prompt.Text; }
            set { prompt.Text = value; }
        }

        public string Option1
        {
            get { return options[0].Text; }
            set { SetOption(0, value); }
        }

        public string Option2
        {
            get { return options[1].Text; }
            set { SetOption(1, value); }
        }

        public string Option3
        {
            get { return options[2].Text; }
            set { SetOption(2, value); }
        }

        void SetOption(int index, string text)
        {
            options[index].Text = text;
            options[index].Visible = !string.IsNullOrEmpty(text);
        }

        public int Setting
        {
            get { return Array.FindIndex(options, o => o.Checked); }
            set { options[value].Checked = true; }
        }
    }

    // The system prep utility: primes the chosen solvents on every instrument of the system.
    public static class SysPrepForm
    {
        public static void RunSysPrep()
        {
            using (Form form = Dialog.Create("System Prep"))
            {
                CheckBox primeA = new CheckBox();
                primeA.Text = "Prime solvent A";
                primeA.AutoSize = true;
                primeA.Checked = true;
                CheckBox primeB = new CheckBox();
                primeB.Text = "Prime solvent B";
                primeB.AutoSize = true;
                primeB.Checked = true;
                FlowLayoutPanel row = Dialog.Row();
                Button ok = Dialog.Button("Start", DialogResult.OK);
                Button cancel = Dialog.Button("Cancel", DialogResult.Cancel);
                row.Controls.Add(ok);
                row.Controls.Add(cancel);
                TableLayoutPanel table = Dialog.Table(1);
                table.Controls.Add(primeA);
                table.Controls.Add(primeB);
                table.Controls.Add(row);
                form.Controls.Add(table);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                    return;

                // 1 primes side A, 2 side B, 3 both.
                int solvents = (primeA.Checked ? 1 : 0) + (primeB.Checked ? 2 : 0);
                if (solvents == 0)
                    return;
                string command = string.Format("<SysPrep><{0}>{1}</{0}></SysPrep>", SysPrepSettings.SolventsName, solvents);
                foreach (IInstrumentBase instrument in Globals.Remote.RemoteInterfaces)
                    instrument.DoCommand(command);
            }
        }
    }

    // The system startup utility: one page for each instrument with a startup form manager,
    // showing its prime and equilibration settings. Start stores the settings and runs every
    // instrument's startup; once all of them have finished priming (Available, or Waiting on an
    // instrument server) they are advanced
    // together to their final flow. Closing interrupts a startup still running.
    public class SysStartupForm : Form
    {
        class Entry
        {
            public Control prime, equil;
            public Label state = Dialog.Label("");
            public Action store, advance, interrupt;
            public Func<bool> run;
            public Func<StState> startupState;
            public Func<int> startupStage;
        }

        readonly List<Entry> entries = new List<Entry>();
        readonly Button start = Dialog.Button("Start", DialogResult.None);
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public static void RunStartup()
        {
            using (SysStartupForm form = new SysStartupForm())
                form.ShowDialog();
        }

        SysStartupForm()
        {
            Text = "System Startup";
            Dialog.Setup(this);
            TabControl tabs = new TabControl();
            tabs.Size = new Size(640, 480);
            foreach (IInstrumentBase instrument in Globals.Remote.RemoteInterfaces)
            {
                object manager = Globals.GetFormManager(instrument.Name);
                Entry entry = RemoteEntry(instrument, manager) ?? CompatEntry(manager);
                if (entry == null)
                    continue;
                FlowLayoutPanel page = new FlowLayoutPanel();
                page.Dock = DockStyle.Fill;
                page.FlowDirection = FlowDirection.TopDown;
                page.AutoScroll = true;
                foreach (Control c in new Control[] { entry.prime, entry.equil, entry.state })
                    if (c != null)
                        page.Controls.Add(c);
                TabPage tab = new TabPage(instrument.Name);
                tab.Controls.Add(page);
                tabs.TabPages.Add(tab);
                entries.Add(entry);
            }

            FlowLayoutPanel row = Dialog.Row();
            Button close = Dialog.Button("Close", DialogResult.Cancel);
            row.Controls.Add(start);
            row.Controls.Add(close);
            TableLayoutPanel table = Dialog.Table(1);
            table.Controls.Add(tabs);
            table.Controls.Add(row);
            Controls.Add(table);
            CancelButton = close;
            start.Enabled = entries.Count > 0;
            start.Click += delegate
            {
                // An entry out of its range (its error icon shows why) is neither stored nor run.
                if (DiagDialogBaseClass.HasInputError(this))
                    return;
                foreach (Entry entry in entries)
                {
                    entry.store();
                    entry.run();
                }
                start.Enabled = false;
            };
            timer.Interval = 1000;
            timer.Tick += delegate { Poll(); };
            timer.Start();
        }

        // An instrument server that runs the startup itself from the settings the form manager
        // stores for it.
        static Entry RemoteEntry(IInstrumentBase instrument, object manager)
        {
            IRemoteStartup remote = instrument as IRemoteStartup;
            IStartupShutdownFormManager settings = manager as IStartupShutdownFormManager;
            IStartupFormManager2 controls = manager as IStartupFormManager2;
            if (remote == null || settings == null || controls == null)
                return null;
            settings.PersistStartupSettings(false, false);
            Entry entry = new Entry();
            entry.prime = controls.PrimeControl;
            entry.equil = controls.EquilControl;
            entry.store = () => settings.PersistStartupSettings(true, false);
            entry.run = () => remote.RunStartup(false, false);
            entry.advance = () => remote.AdvanceStartup();
            entry.interrupt = remote.InterruptStartup;
            entry.startupState = () => remote.StartupState;
            entry.startupStage = () => remote.StartupStage;
            return entry;
        }

        // Otherwise the form manager's own (compatibility) startup sequence drives the instrument.
        static Entry CompatEntry(object manager)
        {
            IStartupShutdownFormManager settings = manager as IStartupShutdownFormManager;
            IStartupFormManager startup = manager as IStartupFormManager ?? (settings == null ? null : settings.CompatStartupFormManager);
            if (startup == null)
                return null;
            startup.Log = MessageLog.ConsoleLog;
            startup.RestoreSettings();
            Entry entry = new Entry();
            entry.prime = startup.PrimeControl;
            entry.equil = startup.EquilControl;
            entry.store = startup.StoreSettings;
            entry.run = startup.RunStartup;
            entry.advance = () => startup.AdvanceStartup();
            entry.interrupt = startup.InterruptStartup;
            entry.startupState = () => startup.StartupState;
            entry.startupStage = () => startup.StartupStage;
            return entry;
        }

        bool Running(Entry entry)
        {
            return entry.startupStage() != 0;
        }

        void Poll()
        {
            List<Entry> running = entries.FindAll(Running);
            foreach (Entry entry in entries)
                entry.state.Text = "Startup state: " + (Running(entry) ? entry.startupState().ToString() : "not running");
            if (running.Count > 0 && running.TrueForAll(e => e.startupState() == StState.Available || e.startupState() == StState.Waiting))
                running.ForEach(e => e.advance());
            if (!start.Enabled && running.Count == 0)
                start.Enabled = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            timer.Stop();
            entries.FindAll(Running).ForEach(entry => entry.interrupt());
            // The settings controls belong to the form managers, which keep them: they are given
            // back rather than disposed with the dialog.
            foreach (Entry entry in entries)
            {
                if (entry.prime != null)
                    entry.prime.Parent = null;
                if (entry.equil != null)
                    entry.equil.Parent = null;
            }
        }
    }

    // The system shutdown settings: each instrument's shutdown options, stored (for the
    // automation system when isAMT) with OK; with canRun, "Shut down now" also runs every
    // instrument's shutdown.
    public class SysShutdownForm : Form
    {
        readonly bool isAMT;
        readonly List<IStartupShutdownFormManager> managers = new List<IStartupShutdownFormManager>();
        readonly Dictionary<ShutdownOption, Control> inputs = new Dictionary<ShutdownOption, Control>();

        public SysShutdownForm(bool isAMT, bool canRun)
        {
            this.isAMT = isAMT;
            Text = "System Shutdown";
            Dialog.Setup(this);
            TableLayoutPanel table = Dialog.Table(1);
            foreach (IInstrumentBase instrument in Globals.Remote.RemoteInterfaces)
            {
                IStartupShutdownFormManager manager = Globals.GetFormManager(instrument.Name) as IStartupShutdownFormManager;
                if (manager == null)
                    continue;
                managers.Add(manager);
                GroupBox group = new GroupBox();
                group.Text = instrument.Name;
                group.AutoSize = true;
                group.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                FlowLayoutPanel options = new FlowLayoutPanel();
                options.FlowDirection = FlowDirection.TopDown;
                options.AutoSize = true;
                options.Location = new Point(6, 20);
                foreach (ShutdownOption option in manager.ShutdownOptions)
                {
                    Control input = option.type == TypeCode.Boolean ? new CheckBox() : (Control)new TextBox();
                    if (input is CheckBox)
                    {
                        input.Text = option.prompt;
                        input.AutoSize = true;
                    }
                    else
                        options.Controls.Add(Dialog.Label(option.prompt));
                    options.Controls.Add(input);
                    inputs[option] = input;
                }
                group.Controls.Add(options);
                table.Controls.Add(group);
            }
            ShowValues();

            FlowLayoutPanel row = Dialog.Row();
            Button ok = Dialog.Button("OK", DialogResult.OK);
            ok.Click += delegate { Store(); };
            Button cancel = Dialog.Button("Cancel", DialogResult.Cancel);
            row.Controls.Add(ok);
            row.Controls.Add(cancel);
            table.Controls.Add(row);
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        // Shows the shutdown settings stored for each instrument.
        public void ApplyDefaults()
        {
            managers.ForEach(manager => manager.PersistShutdownSettings(false, isAMT));
            ShowValues();
        }

        void ShowValues()
        {
            foreach (KeyValuePair<ShutdownOption, Control> input in inputs)
            {
                CheckBox check = input.Value as CheckBox;
                if (check != null)
                    check.Checked = input.Key.value == "true";
                else
                    input.Value.Text = input.Key.value;
            }
        }

        void Store()
        {
            foreach (KeyValuePair<ShutdownOption, Control> input in inputs)
            {
                CheckBox check = input.Value as CheckBox;
                input.Key.value = check != null ? (check.Checked ? "true" : "false") : input.Value.Text;
            }
            managers.ForEach(manager => manager.PersistShutdownSettings(true, isAMT));
        }
    }
}
