using System;
using System.Configuration;
using System.Windows.Forms;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.CompactUtilities;

namespace CompactHost
{
    /// <summary>
    /// Starts the compact console with the pump's page: the web service address and the system
    /// come from the arguments, else from the settings.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["ipaddress"];
            UpdatingPageControl.SystemName = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["systemname"];
            Application.EnableVisualStyles();
            Application.Run(new CompactForm(new BSMInterface(address)));
        }
    }
}
