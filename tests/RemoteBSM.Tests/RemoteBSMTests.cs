/*
 * Each test builds its own RemoteBSM from a null first argument and a fresh Pump.NewId() id, sends
 * one or more commands, and then blocks in Pump.WaitFor until a predicate over the pump's XML
 * status element holds. It then asserts on the text of child elements. Enumerated status values
 * such as Function or SealWashState are compared against strings looked up through Ics rather than
 * literals.
 */
using System.Xml;
using AcquityBSMServerLib;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace BSM.ServerTests
{
    /// <summary>
    /// Commands sent through RemoteBSM reach the pump and come back in its status, as the console
    /// host creates them: a RemoteBSM for a pump id, over the pump server.
    /// </summary>
    public class RemoteBSMTests
    {
        static string Ics(string type, string id)
        {
            // Resolves an enumeration entry under the fixed "AcquityBSM" group, so a status value
            // can be matched against whatever text the resources define for it.
            return AcquityResources.GetICSEnumeration("AcquityBSM", type, id);
        }

        [Fact]
        public void SetFlowReachesThePump()
        {
            RemoteBSM pump = new RemoteBSM(null, Pump.NewId());
            pump.SetFlow(0.5f, 30f, 70f, Solvents.Solvent2, Solvents.Solvent1);

            // Waiting on Flow first means the other fields are read from a status that already
            // reflects SetFlow; 0.5f is expected as "0.500" and the compositions with one decimal
            // place.
            XmlElement status = Pump.WaitFor(pump, s => s["Flow"].InnerText == "0.500");
            Assert.Equal("30.0", status["CompositionA"].InnerText);
            Assert.Equal("70.0", status["CompositionB"].InnerText);
            Assert.Equal("2", status["SolventSelectA"].InnerText);
            Assert.Equal("1", status["SolventSelectB"].InnerText);
            Assert.True(pump.IsFlowing);

            Assert.True(pump.StopPump());
            // The test finishes only after the status shows zero flow, not merely after StopPump
            // returns true.
            Pump.WaitFor(pump, s => s["Flow"].InnerText == "0.000");
        }

        [Fact]
        public void PrimePumpPrimesTheChosenSolvents()
        {
            RemoteBSM pump = new RemoteBSM(null, Pump.NewId());
            pump.PrimePump(2f, Solvents.Solvent2, Solvents.NoPrime);

            // This predicate ignores s and checks pump.IsPumpPriming; the matching status element
            // is what gets returned.
            XmlElement status = Pump.WaitFor(pump, s => pump.IsPumpPriming);
            Assert.Equal(Ics("tFunction", "FunctionPriming_1002"), status["Function"].InnerText);
            Assert.Equal("2", status["SolventSelectA"].InnerText);
            // With NoPrime passed for B, the test expects SolventSelectB to read "1".
            Assert.Equal("1", status["SolventSelectB"].InnerText);
        }

        [Fact]
        public void SealWashPrimeTurnsOnAndOff()
        {
            RemoteBSM pump = new RemoteBSM(null, Pump.NewId());
            pump.SetSealWash(true);
            Pump.WaitFor(pump, s => s["SealWashState"].InnerText == Ics("tSealWashState", "SealWashStatePriming_3"));
            pump.SetSealWash(false);
            // Turning the prime off is expected to leave seal wash in its On state, not an off
            // state.
            Pump.WaitFor(pump, s => s["SealWashState"].InnerText == Ics("tSealWashState", "SealWashStateOn_2"));
        }

        [Fact]
        public void StaticDecayTestResultsComeFromItsPressures()
        {
            RemoteBSM pump = new RemoteBSM(null, Pump.NewId());
            Assert.True(pump.PerformStaticDecayTest2(3000f, 4000f, ServerLibEnum.VHPRmtCmdPumpEnum.VHPPumpB));
            Pump.WaitFor(pump, s => s["Function"].InnerText == Ics("tFunction", "FunctionStaticDecayTest_1003"));
            Pump.WaitFor(pump, s => s["State"].InnerText == Ics("tSystemState", "SystemStateIdle_1"));

            string xml;
            Assert.True(pump.GetStaticDecayTestResults(out xml));
            XmlDocument results = new XmlDocument();
            results.LoadXml(xml);
            // Pump B was selected, so ResultsPumpA reads false, and both highest pressures echo
            // the 3000 and 4000 passed in.
            Assert.Equal("false", results.DocumentElement["ResultsPumpA"].InnerText);
            Assert.Equal("3000", results.DocumentElement["AccHighestPressure"].InnerText);
            Assert.Equal("4000", results.DocumentElement["PriHighestPressure"].InnerText);
        }

        [Fact]
        public void ConfigurationIsUnpackedFromTheServer()
        {
            string id = Pump.NewId();
            RemoteBSM pump = new RemoteBSM(null, id);
            // The serial number is the part of the id after the first '#'. For example, "P#17"
            // gives "17". With no '#', IndexOf returns -1, so the whole id is expected.
            Assert.Equal(id.Substring(id.IndexOf('#') + 1), pump.SerialNumber);
            Assert.False(pump.IsNanoPump);

            Assert.True(pump.SetSerialNumber("S-42"));
            Assert.Equal("S-42", pump.SerialNumber);
        }

        [Fact]
        public void DoCommandRejectsUnknownAndMalformedCommands()
        {
            RemoteBSM pump = new RemoteBSM(null, Pump.NewId());
            // An unknown element and XML that is not well formed both return false; only the
            // complete StopPump element is accepted.
            Assert.False(pump.DoCommand("<NoSuchCommand/>"));
            Assert.False(pump.DoCommand("<StopPump"));
            Assert.True(pump.DoCommand("<StopPump/>"));
        }
    }
}
