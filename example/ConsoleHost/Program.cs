using System;
using System.Collections;
using System.Configuration;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using Talrelor.ACQUITY;

namespace ConsoleHost
{
    /// <summary>
    /// Starts the console: connects to the pump named in the settings, hands it to the plug-in
    /// through Globals and opens the main window with the plug-in's form manager.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string pumpId = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["PumpId"];
            bool automated = ConfigurationManager.AppSettings["AutomatedSystem"] == "true";
            Application.EnableVisualStyles();
            Application.Run(new MainForm(Connect(pumpId, automated), automated));
        }

        /// <summary>
        /// The console's part: the pump's remote object, the system the plug-in sees, and for the
        /// automated system the broker that hands the pump its automation server.
        /// </summary>
        public static RemoteCoreBSM Connect(string pumpId, bool automated)
        {
            RemoteCoreBSM pump;
            if (automated)
            {
                Broker broker = new Broker();
                broker.Servers[pumpId] = new AutomationServer { ColumnPosition = 1 };
                Globals.Broker = broker;
                pump = new RemoteBSMAMT(null, pumpId);
            }
            else
                pump = new RemoteBSM(null, pumpId);
            Globals.Remote = new ConsoleSystem(pump);
            // The web service reaches the pump through BSMCom, published on this machine's port
            // BSMComPort (none: not published).
            string port = ConfigurationManager.AppSettings["BSMComPort"];
            if (port != null)
            {
                ChannelServices.RegisterChannel(new TcpChannel(new Hashtable { { "port", int.Parse(port) }, { "bindTo", "127.0.0.1" } }, null, null), false);
                RemotingServices.Marshal(new BSMCom(), "BSMCom");
            }
            return pump;
        }
    }
}
