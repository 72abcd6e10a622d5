/*
 * Tests the pump's remote and web entry points. WebHostProcess is a class fixture: it starts a
 * mono WebHost process for the 003_TalrelorACQUITY application once for all tests in WebTests, and
 * kills it when they finish. The tests reach the pump through the remoting object BSMCom, through
 * the ACQ-BSM.asmx web method over HTTP, and through the compact page BSMInterface built on the
 * web address. Each test waits for the pump's status to report the change it sent.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CompactUtilities;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace BSM.ConsoleTests
{
    /// <summary>
    /// example/WebHost serving 003's web service (the tree's 003_TalrelorACQUITY) on a free port of
    /// the address in the setting ipaddress, while the console publishes BSMCom.
    /// </summary>
    public sealed class WebHostProcess : IDisposable
    {
        public readonly string Address;
        readonly Process process;

        public WebHostProcess()
        {
            Host.Window.Refresh(); // the console is up and publishes BSMCom
            // Binding to port 0 on loopback lets the system pick a free port. The listener is
            // stopped again so the web host can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string host = ConfigurationManager.AppSettings["ipaddress"];
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Address = host + ":" + port;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test's base directory until a directory holding
            // 003_TalrelorACQUITY/ACQ-BSM.asmx is found; that directory becomes the application's
            // root.
            while (!File.Exists(Path.Combine(dir, "003_TalrelorACQUITY/ACQ-BSM.asmx")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            process = Process.Start(new ProcessStartInfo("mono", string.Format("WebHost.exe --address {0} --port {1} --applications /ICSWebServices:{2}/003_TalrelorACQUITY", host, port, dir))
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            // Standard output is redirected so that reading its first line blocks until the host
            // reports it is listening.
            process.StandardOutput.ReadLine(); // Listening on ...
        }

        public void Dispose()
        {
            // Kills the process and then waits until it has exited.
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// IClassFixture gives every test in the class the same WebHostProcess, created before the
    /// first test.
    /// </summary>
    public class WebTests : IClassFixture<WebHostProcess>
    {
        readonly WebHostProcess web;

        public WebTests(WebHostProcess web)
        {
            this.web = web;
        }

        [Fact]
        public void BSMComCommandReachesThePumpAndShowsInControlStatus()
        {
            // A remoting proxy for BSMCom on the port named by the BSMComPort setting.
            BSMCom com = (BSMCom)Activator.GetObject(typeof(BSMCom), "tcp://localhost:" + ConfigurationManager.AppSettings["BSMComPort"] + "/BSMCom");
            com.SetFlowParameters(Host.PumpId, 0.4f, 35f, 65f, 2, 1);
            Host.WaitForStatus(s => s["Flow"].InnerText == "0.400");

            XmlDocument page = new XmlDocument();
            page.LoadXml(com.GetControlStatusXml(Host.PumpId));
            // Control states are found under Page/ControlsState by each control's name.
            XmlElement controls = page.DocumentElement["Page"]["ControlsState"];
            Assert.Equal("0.400", controls["cwl_FlowStatus"]["Text"].InnerText);
            Assert.Equal("35.0", controls["cwl_CompA"]["Text"].InnerText);
            Assert.Equal("1", controls["csl_PumpAStatus"]["Selection"].InnerText);
        }

        [Fact]
        public void WebMethodOverHttpReachesThePump()
        {
            Host.Pump.SetFlow(0.5f, 50f, 50f, Solvents.Solvent1, Solvents.Solvent1);
            Host.WaitForStatus(s => s["Flow"].InnerText == "0.500");
            // Calls StopPump through the web method at the fixture's address, then waits for the
            // status to report a flow of 0.000.
            new CoreBSMService { Url = "http://" + web.Address + "/ICSWebServices/ACQ-BSM.asmx" }.StopPump(Host.PumpId);
            Host.WaitForStatus(s => s["Flow"].InnerText == "0.000");
        }

        [Fact]
        public void CompactPageEditAndPrimeSendWhatWasEntered()
        {
            // The page reads its system from the static SystemName, which is set before the page
            // is built.
            UpdatingPageControl.SystemName = Host.PumpId;
            BSMInterface page = new BSMInterface(web.Address);
            // Menu items are taken by position: 0 edits the flow, 1 primes, and 3 stops the flow.
            BaseMenuItem edit = page.MainMenuItem.MenuItems[0], prime = page.MainMenuItem.MenuItems[1];

            edit.PerformSelect();
            Find<ControllerWritableLabel>(edit, "cwl_FlowStatus").Text = "0.250";
            Find<ControllerWritableLabel>(edit, "cwl_CompA").Text = "20";
            Find<ControllerWritableLabel>(edit, "cwl_CompB").Text = "80";
            // Setting Selection 1 on PumpB is expected to arrive as SolventSelectB "2"; the first
            // control of MenuDisplay is the button that sends the entries.
            Find<ControllerSelectorLabel>(edit, "csl_PumpBStatus").Selection = 1;
            ((Button)edit.MenuDisplay.Controls[0]).PerformClick();
            Host.WaitForStatus(s => s["Flow"].InnerText == "0.250" && s["CompositionB"].InnerText == "80.0" && s["SolventSelectB"].InnerText == "2");

            prime.PerformSelect();
            Find<ControllerWritableLabel>(prime, "cwl_Time").Text = "0.5";
            Find<ControllerSelectorLabel>(prime, "csl_SelectionA").Selection = 1;
            Find<ControllerCheckBox>(prime, "ccb_B").Checked = false;
            ((Button)prime.MenuDisplay.Controls[0]).PerformClick();
            // The prime is sent with a time of 0.5 and A's selection 1. The wait checks both that
            // the pump is priming and that both solvent selections read 2.
            Host.WaitForStatus(s => Host.Pump.IsPumpPriming && s["SolventSelectA"].InnerText == "2" && s["SolventSelectB"].InnerText == "2");

            page.MainMenuItem.MenuItems[3].PerformSelect(); // Stop Flow
            Host.WaitForStatus(s => !Host.Pump.IsPumpPriming && s["Flow"].InnerText == "0.000");
        }

        static T Find<T>(BaseMenuItem item, string name) where T : Control
        {
            // Searches the menu item's main control recursively and takes the first match; the
            // cast fails if that control is not a T.
            return (T)item.MainControl.Controls.Find(name, true)[0];
        }
    }
}
