using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AcquityBSMServerLib;
using ConsoleHost;
using Crownwood.DotNetMagic.Menus;
using MainForm = ConsoleHost.MainForm;
using Talrelor.ACQUITY;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BSM.ConsoleTests
{
    /// <summary>
    /// One console for the whole test run, started as the README's start command starts it:
    /// ConsoleHost's main window with the plug-in's form manager over a pump, for the automated
    /// system when the test assembly's AutomatedSystem setting says so. Tests drive it as a user
    /// would and read the pump's status back.
    /// </summary>
    static partial class Host
    {
        public const string PumpId = "ACQ-BSM#T100";
        static MainForm window;

        public static MainForm Window
        {
            get
            {
                if (window == null)
                {
                    string dir = Path.Combine(Path.GetTempPath(), "bsm-tests-" + Guid.NewGuid().ToString("N"));
                    AcquitySettings.SettingsFilePath = Path.Combine(dir, "Settings.xml");
                    MessageLog.FileName = Path.Combine(dir, "MessageLog.txt");
                    BSMServerClass.TestSeconds = 1;
                    bool automated = ConfigurationManager.AppSettings["AutomatedSystem"] == "true";
                    window = new MainForm(ConsoleHost.Program.Connect(PumpId, automated), automated);
                    window.Show();
                    WaitFor(() => Pump.PumpStatusXml != null);
                }
                return window;
            }
        }

        public static BSMFormManager FormManager
        {
            get { return (BSMFormManager)Window.FormManagers[0]; }
        }

        public static RemoteCoreBSM Pump
        {
            get { return (RemoteCoreBSM)Globals.Remote.GetRemoteInterface(PumpId); }
        }

        /// <summary>Pumps the window's messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 15)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < until, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits until the pump's status satisfies the condition and returns it.</summary>
        public static XmlElement WaitForStatus(Func<XmlElement, bool> condition, int seconds = 15)
        {
            XmlElement status = null;
            WaitFor(() =>
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Pump.PumpStatusXml);
                status = doc.DocumentElement;
                return condition(status);
            }, seconds);
            return status;
        }

        /// <summary>The plug-in's top form, shown as its navigator node shows it.</summary>
        public static BinarySolventManagerTopForm TopForm()
        {
            FormManager.ShowForm(FormManager.TopFormNodeName);
            return Window.MdiChildren.OfType<BinarySolventManagerTopForm>().Single();
        }

        /// <summary>The plug-in's open form of type T.</summary>
        public static T Form<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        /// <summary>Waits until the pump reports the value for the status element.</summary>
        public static XmlElement Status(string element, string value)
        {
            return WaitForStatus(s => s[element].InnerText == value);
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>Presses the button with the text, a visible one first, once it is enabled.</summary>
        public static void Press(Control parent, string text)
        {
            Button button = Descendants(parent).OfType<Button>().OrderBy(b => !b.Visible).First(b => b.Text == text);
            WaitFor(() => button.Enabled);
            button.PerformClick();
        }

        static readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>Answers the next dialog that the condition picks once it is shown.</summary>
        public static void Answer(Func<Form, bool> which, Action<Form> answer)
        {
            EventHandler idle = null;
            idle = delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !answered.Contains(f) && which(f));
                if (form == null)
                    return;
                Application.Idle -= idle;
                answered.Add(form);
                answer(form);
            };
            Application.Idle += idle;
        }

        /// <summary>Answers the next dialog whose caption starts with the text, or whose type has that name.</summary>
        public static void Answer(string caption, Action<Form> answer)
        {
            Answer(f => f.Text.StartsWith(caption) || f.GetType().Name == caption, answer);
        }

        /// <summary>The menu command under the header, refreshed as an opening menu does.</summary>
        public static MenuCommand Command(MenuCommandCollection menu, string header, string text)
        {
            MenuCommand command = menu.First(c => c.Text == header).MenuCommands.First(c => c.Text == text);
            command.OnUpdate(EventArgs.Empty);
            return command;
        }

        /// <summary>The page's menu command under the header.</summary>
        public static MenuCommand Command(Control form, string header, string text)
        {
            return Command(form.Controls.OfType<MenuControl>().First().MenuCommands, header, text);
        }
    }
}
