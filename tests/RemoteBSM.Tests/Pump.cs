using System;
using System.IO;
using System.Threading;
using System.Xml;
using AcquityBSMServerLib;
using Talrelor.ACQUITY;

namespace BSM.ServerTests
{
    /// <summary>
    /// Helpers shared by the server-side tests: a fresh pump id per test, a private settings
    /// file, and waiting for the pump's status to show a change.
    /// </summary>
    static class Pump
    {
        static int serial;

        static Pump()
        {
            BSMServerClass.TestSeconds = 0.5;
            AcquitySettings.SettingsFilePath = Path.Combine(Path.GetTempPath(), "bsm-tests-" + Guid.NewGuid().ToString("N"), "Settings.xml");
        }

        public static string NewId()
        {
            return "ACQ-BSM#T" + Interlocked.Increment(ref serial) + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        public static XmlElement Status(Talrelor.ACQUITY.RemoteCoreBSM pump)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(pump.PumpStatusXml);
            return doc.DocumentElement;
        }

        /// <summary>Waits until the pump's status satisfies the condition, then returns it.</summary>
        public static XmlElement WaitFor(Talrelor.ACQUITY.RemoteCoreBSM pump, Func<XmlElement, bool> condition, int seconds = 10)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(seconds);
            while (true)
            {
                string xml = pump.PumpStatusXml;
                if (!string.IsNullOrEmpty(xml))
                {
                    XmlElement status = Status(pump);
                    if (condition(status))
                        return status;
                }
                if (DateTime.UtcNow > until)
                    throw new TimeoutException("status never matched: " + xml);
                Thread.Sleep(100);
            }
        }
    }
}
