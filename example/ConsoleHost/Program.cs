using System;
using System.Configuration;
using System.Windows.Forms;
using Talrelor.ACQUITY;

namespace ConsoleHost
{
    /// <summary>
    /// Starts the console: connects to the pump named in the settings and opens the main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string pumpId = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["PumpId"];
            Application.EnableVisualStyles();
            RemoteBSM pump = new RemoteBSM(null, pumpId);
            Application.Run(new MainForm(pump));
        }
    }
}
