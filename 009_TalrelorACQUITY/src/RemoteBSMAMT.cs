/*
 * Sends flow settings to a pump module over the same grouped "SetFlow" command, after first
 * pushing a high pressure limit and a flow ramp rate. The five-argument form takes both from the
 * HighPressureLimit and FlowRampRate properties. The seven-argument form takes them from the
 * caller. Errors are traced and swallowed.
 */
using System;
using Talrelor.ACQUITY.Remote;
using Microsoft.Win32;
using System.Diagnostics;


namespace Talrelor.ACQUITY
{
    public class RemoteBSMAMT : RemoteCoreBSMAMT, IRemoteAcquityBSM
    {
        public RemoteBSMAMT(object temp, string id)
        {
            serverLib = new ServerLibClass();
            Initialize(temp, id);
        }
        
        /// <summary>
        /// Dividing HighPressureLimit by the conversion factor turns it back into the raw units
        /// passed to SetHighPressureLimit.
        /// </summary>
        public override void SetFlow(float flowRate, float compositionA, float compositionB, Solvents solventA, Solvents solventB)
        {
            try
            {
                SetHighPressureLimit(HighPressureLimit / (float)Globals.PressureConversionFactor);
                SetFlowRampRate(FlowRampRate);

                SetPropertyGroup("SetFlow",
                    new Property("flow", flowRate, 3),
                    new Property("compositionA", compositionA),
                    new Property("compositionB", compositionB),
                    new Property("solventA", (int)solventA), // enum type
                    new Property("solventB", (int)solventB) // enum type
                    );
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteBSM.SetFlow");
            }
        }

        public void SetFlow(float flowRate, float compositionA, float compositionB, Solvents solventA, Solvents solventB, 
            float flowRamp, float maxPressure)
        {
            try
            {
                SetHighPressureLimit(maxPressure / (float)Globals.PressureConversionFactor);
                // A ramp of zero or below means "not given": 0 falls back to the FlowRampRate
                // property, while 0.3 is sent as 0.3.
                SetFlowRampRate(flowRamp > 0 ? flowRamp : FlowRampRate);

                SetPropertyGroup("SetFlow",
                    new Property("flow", flowRate, 3),
                    new Property("compositionA", compositionA),
                    new Property("compositionB", compositionB),
                    new Property("solventA", (int)solventA), // enum type
                    new Property("solventB", (int)solventB) // enum type
                    );
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteBSM.SetFlow");
            }
        }

        static object sync = new object();
    }
}
