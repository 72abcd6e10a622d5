using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AcquityBSMServerLib;
using ConsoleHost;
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
    }
}
