using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AcquityBSMServerLib;
using Talrelor.ACQUITY;
using Xunit;
using MainForm = ConsoleHost.MainForm;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BSM.AutomatedSystemTests
{
    /// <summary>
    /// One console for the test run, started as the README's start starts it with the
    /// AutomatedSystem setting: the automated system's form manager over RemoteBSMAMT.
    /// </summary>
    static class Host
    {
        public const string PumpId = "ACQ-BSM#T200";
        static MainForm window;

        public static MainForm Window
        {
            get
            {
                if (window == null)
                {
                    string dir = Path.Combine(Path.GetTempPath(), "bsm-amt-tests-" + Guid.NewGuid().ToString("N"));
                    AcquitySettings.SettingsFilePath = Path.Combine(dir, "Settings.xml");
                    MessageLog.FileName = Path.Combine(dir, "MessageLog.txt");
                    window = new MainForm(ConsoleHost.Program.Connect(PumpId, true), true);
                    window.Show();
                    WaitFor(() => Pump.PumpStatusXml != null);
                }
                return window;
            }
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

        /// <summary>
        /// The control of type T in the system view, opened by the top form's System button.
        /// </summary>
        public static T SystemView<T>() where T : Control
        {
            IFormManager manager = Window.FormManagers[0];
            manager.ShowForm(manager.TopFormNodeName);
            Form top = Window.MdiChildren.OfType<BinarySolventManagerTopForm>().Single();
            Descendants(top).OfType<Button>().First(b => b.Text == "System").PerformClick();
            return Descendants(Window.MdiChildren.Single(f => f.Text == "System")).OfType<T>().Single();
        }

        public static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                    yield return d;
            }
        }
    }
}
