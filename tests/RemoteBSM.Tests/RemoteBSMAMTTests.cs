/*
 * Tests RemoteBSMAMT, the pump of an automated system, against a fresh AutomationServer registered
 * in the global broker. Every test gets its own pump id from NewPump, so no test sees another's
 * state. The tests cover storing and restoring startup and shutdown settings, a startup run that
 * waits at Waiting until advanced, and applying, validating and changing methods. Status is read
 * through the Pump helper, and Until polls other state.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Xml;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace BSM.ServerTests
{
    /// <summary>
    /// The automated system's pump: startup settings, the startup run and method handling.
    /// </summary>
    public class RemoteBSMAMTTests
    {
        /// <summary>
        /// A two-row gradient with flow 0.400 in both rows. Channel A takes bottle 2 and channel B
        /// bottle 1, the first row is 80/20, and channel A's solvent name is Water.
        /// </summary>
        const string Gradient =
            "<Method><FlowSourceA>2</FlowSourceA><FlowSourceB>1</FlowSourceB><GradientTable>" +
            "<GradientRow><Flow>0.400</Flow><CompositionA>80.0</CompositionA><CompositionB>20.0</CompositionB></GradientRow>" +
            "<GradientRow><Flow>0.400</Flow><CompositionA>10.0</CompositionA><CompositionB>90.0</CompositionB></GradientRow>" +
            "</GradientTable><HighPressureLimit>12000</HighPressureLimit><SolventNameA>Water</SolventNameA></Method>";

        static RemoteBSMAMT NewPump(out AutomationServer server)
        {
            string id = Pump.NewId();
            server = new AutomationServer { ColumnPosition = 1 };
            // An existing Broker is reused, so pumps from earlier tests stay registered; the new
            // server is keyed by the new id.
            Broker broker = Globals.Broker as Broker ?? new Broker();
            broker.Servers[id] = server;
            Globals.Broker = broker;
            return new RemoteBSMAMT(null, id);
        }

        static void Until(Func<bool> condition)
        {
            // Checks the condition every 100 ms and fails with "timed out" once 20 seconds have
            // passed.
            DateTime until = DateTime.UtcNow.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < until, "timed out");
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void StartupSettingsAreStoredThenRestoredUnchanged()
        {
            AutomationServer server;
            RemoteBSMAMT pump = NewPump(out server);
            BSMStartupParameters p = new BSMStartupParameters { primeA2 = false, primeTime = 2.5f, finalFlowRate = 0.35f, finalSolventB = 2, finalCompositionA = 40f, maxPressure = 9000 };

            pump.StoreSettings(false, false, p.ToString());
            // With the first flag false, the stored text comes back unchanged; with it true, the
            // defaults come back. The second flag selects the shutdown settings instead of the
            // startup ones.
            Assert.Equal(p.ToString(), pump.RestoreSettings(false, false));
            Assert.Equal(new BSMStartupParameters().ToString(), pump.RestoreSettings(true, false));

            BSMShutdownParameters off = new BSMShutdownParameters { shutdownStopFlow = false };
            pump.StoreSettings(false, true, off.ToString());
            Assert.Contains("<Value>false</Value>", pump.RestoreSettings(false, true));
        }

        [Fact]
        public void StartupRunPrimesWaitsThenSetsTheFinalFlow()
        {
            AutomationServer server;
            RemoteBSMAMT pump = NewPump(out server);
            // A prime time of 0 keeps the priming stage short; the final flow is 0.3 with 60% A on
            // bottle 2.
            BSMStartupParameters p = new BSMStartupParameters { primeTime = 0f, finalFlowRate = 0.3f, finalCompositionA = 60f, finalSolventA = 2, flowRamp = 1f };
            pump.StoreSettings(false, false, p.ToString());

            Assert.True(pump.RunStartup(false, false));
            Pump.WaitFor(pump, s => s["Function"].InnerText == AcquityResources.GetICSEnumeration("AcquityBSM", "tFunction", "FunctionSysPrep_1009"));
            // After system prep the run must stop at Waiting with no flow, until AdvanceStartup
            // moves it on to set the final flow.
            Until(() => pump.StartupState == StState.Waiting);
            Assert.Equal("0.000", Pump.Status(pump)["Flow"].InnerText);

            Assert.True(pump.AdvanceStartup());
            XmlElement status = Pump.WaitFor(pump, s => s["Flow"].InnerText == "0.300", 20);
            Assert.Equal("60.0", status["CompositionA"].InnerText);
            Assert.Equal("2", status["SolventSelectA"].InnerText);
            Until(() => pump.StartupStage == 0);
        }

        [Fact]
        public void SetupMethodAppliesTheFirstGradientRow()
        {
            AutomationServer server;
            RemoteBSMAMT pump = NewPump(out server);
            // Waits for any first status, so the pump is reporting before its method state is
            // checked.
            Pump.WaitFor(pump, s => true);
            // Equilibration is needed before the method is set up, and not after, once the first
            // gradient row is running.
            Assert.True(pump.EquilNeeded(Gradient));

            pump.SetupMethod(Gradient, true, false, "");
            XmlElement status = Pump.Status(pump);
            Assert.Equal("0.400", status["Flow"].InnerText);
            Assert.Equal("80.0", status["CompositionA"].InnerText);
            Assert.Equal("2", status["SolventSelectA"].InnerText);
            Assert.False(pump.EquilNeeded(Gradient));

            int solvent, from, to;
            // Changing FlowSourceB from 1 to 2 needs a valve change, reported as solvent 1, from 1
            // and to 2.
            Assert.True(pump.SSVChangeNeeded(Gradient.Replace("<FlowSourceB>1<", "<FlowSourceB>2<"), out solvent, out from, out to));
            Assert.Equal(new[] { 1, 1, 2 }, new[] { solvent, from, to });

            // A flow method on a system whose culture writes a decimal comma.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the decimal separator is a comma, yet the method's values use points;
            // the status must still show 35.5 and 64.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                pump.SetupMethod("<SetFlowParameters><FlowRate>0.3</FlowRate><CompositionA>35.5</CompositionA><CompositionB>64.5</CompositionB>" +
                    "<SolventA>1</SolventA><SolventB>1</SolventB><FlowRamp>1</FlowRamp><MaxPressure>15000</MaxPressure></SetFlowParameters>", true, false, "");
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
            status = Pump.Status(pump);
            Assert.Equal("35.5", status["CompositionA"].InnerText);
            Assert.Equal("64.5", status["CompositionB"].InnerText);
        }

        [Fact]
        public void ValidateMethodChecksTheBottleAgainstTheMethodsSolvent()
        {
            AutomationServer server;
            RemoteBSMAMT pump = NewPump(out server);
            // Without a ConfirmSolvents setting the method is valid whatever its solvent names.
            Assert.True(pump.ValidateMethod(Gradient));

            XmlDocument settings = new XmlDocument();
            settings.Load(AcquitySettings.SettingsFilePath);
            XmlElement root = settings.DocumentElement;
            // Turns on solvent confirmation, puts solvent 2 in the pump's A2 bottle and names 1
            // Water and 2 Methanol. A method asking for Water on A2 must then fail, with Water in
            // the error text, while Methanol passes.
            root.InnerXml += "<System><Method><Setting name='ConfirmSolvents'>true</Setting></Method>" +
                "<Solvents><Setting name='" + pump.Name + "_A2'>2</Setting></Solvents></System>" +
                "<SolventCatalog><Solvent id='1' name='Water' /><Solvent id='2' name='Methanol' /></SolventCatalog>";
            settings.Save(AcquitySettings.SettingsFilePath);
            try
            {
                Assert.False(pump.ValidateMethod(Gradient));
                Assert.Contains("Water", pump.GetAutomationError());
                Assert.True(pump.ValidateMethod(Gradient.Replace("Water", "Methanol")));

                // The method's FlowSourceA 2 is the bottle at A2.
                AutomationSolvent[] solvents = { new AutomationSolvent("A1", pump.Name, 2), new AutomationSolvent("A2", pump.Name, 2) };
                AutomationColumn[] columns = new AutomationColumn[0];
                // Resources are resolved for the gradient: the A2 entry is named Methanol from the
                // catalog, and A1, which the method does not use, is disabled.
                pump.GetRequiredResources(Gradient, ref columns, ref solvents);
                Assert.Equal("Methanol", solvents[1].Name);
                Assert.False(solvents[0].Enabled);
            }
            finally
            {
                // The finally block removes the added elements and saves the file, so later tests
                // see the original settings.
                root.RemoveChild(root["System"]);
                root.RemoveChild(root["SolventCatalog"]);
                settings.Save(AcquitySettings.SettingsFilePath);
            }
        }

        [Fact]
        public void ForcedValveChangeRestoresTheFlowOnTheNewValve()
        {
            AutomationServer server;
            RemoteBSMAMT pump = NewPump(out server);
            pump.SetFlow(0.3f, 60f, 40f, Solvents.Solvent1, Solvents.Solvent1);
            Pump.WaitFor(pump, s => s["Flow"].InnerText == "0.300");

            // The change keeps its wait threads with the console's system.
            IRemote console = Globals.Remote;
            // ChangeSSV runs with a console system built on this pump as Globals.Remote, which is
            // restored afterwards.
            Globals.Remote = new ConsoleSystem(pump);
            try
            {
                pump.ChangeSSV("<Method><Automation function='RF_SolventSelectValve'><SolventA>2</SolventA></Automation>" +
                    "<FlowSourceA>1</FlowSourceA><FlowSourceB>1</FlowSourceB><GradientTable><GradientRow><Flow>0.300</Flow>" +
                    "<CompositionA>60.0</CompositionA><CompositionB>40.0</CompositionB></GradientRow></GradientTable>" +
                    "<HighPressureLimit>15000</HighPressureLimit></Method>", true);
            }
            finally { Globals.Remote = console; }
            // After the forced change to bottle 2 on A, the same 0.300 flow runs again, with B
            // still on bottle 1.
            XmlElement status = Pump.WaitFor(pump, s => s["Flow"].InnerText == "0.300");
            Assert.Equal("2", status["SolventSelectA"].InnerText);
            Assert.Equal("1", status["SolventSelectB"].InnerText);
        }

        [Fact]
        public void MalformedMethodsAreRejected()
        {
            AutomationServer server;
            RemoteBSMAMT pump = NewPump(out server);
            // Unclosed or mismatched XML makes both calls throw XmlException.
            Assert.Throws<XmlException>(() => pump.EquilNeeded("<Method><GradientTable>"));
            Assert.Throws<XmlException>(() => pump.SetupMethod("<Method><Flow>0.3</Method>", true, false, ""));
        }
    }
}
