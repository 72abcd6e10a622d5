/*
 * Drives a remote pump module by pushing a high pressure limit and a flow ramp rate to it before
 * sending the flow settings as one grouped "SetFlow" property command. The five-argument SetFlow
 * takes the limit and ramp rate from values saved under a per-module key in the local machine
 * registry. The seven-argument SetFlow takes them from the caller. The limit is saved in raw units
 * and scaled by Globals.PressureConversionFactor when read through HighPressureLimit, so each
 * write path divides by that factor again. Exceptions from any step are traced and not rethrown.
 */
using System;
using Talrelor.ACQUITY.Remote;
using Microsoft.Win32;
using System.Diagnostics;

namespace Talrelor.ACQUITY
{
    public class RemoteBSM : RemoteCoreBSM, IRemoteAcquityBSM
    {
        public RemoteBSM(object temp, string id)
        {
            serverLib = new ServerLibClass();
            Initialize(temp, id);
        }
        
        /// <summary>
        /// Uses the saved limit and ramp rate, so changes made through HighPressureLimit or
        /// FlowRampRate take effect on the next call.
        /// </summary>
        public override void SetFlow(float flowRate, float compositionA, float compositionB, Solvents solventA, Solvents solventB)
        {
            try
            {
                // The getter returns the saved value multiplied by the conversion factor, and
                // dividing here restores the saved raw number: a saved 15000 comes back as 15000 *
                // factor, then as 15000 again (within float rounding).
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
                // A throw at any step skips the steps after it, so a failed limit write also means
                // the flow is never sent, and the caller gets no sign of it.
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteBSM.SetFlow");
            }
        }

        /// <summary>
        /// maxPressure is expected in the same converted units that HighPressureLimit returns, and
        /// neither it nor flowRamp is saved to the registry.
        /// </summary>
        public void SetFlow(float flowRate, float compositionA, float compositionB, Solvents solventA, Solvents solventB, 
            float flowRamp, float maxPressure)
        {
            try
            {
                SetHighPressureLimit(maxPressure / (float)Globals.PressureConversionFactor);
                SetFlowRampRate(flowRamp);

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

        /// <summary>
        /// The default is first formatted with the given number of decimals, then used as the
        /// fallback. A missing key, a missing value, any exception, or text that does not parse all
        /// end in defaultValue. A value stored with a non-string registry type fails the cast,
        /// lands in the catch, and also gives the default.
        /// </summary>
        private float GetRegistryValue(string valueName, float defaultValue, int precision)
        {
            string defaultPrompt = string.Format("{0:F" + precision.ToString() + "}", defaultValue);
            string returnedVal = defaultPrompt; // assume registry lookup will not succeed, set return value to default

            try
            {
                // Keyed by instrument type and bsmID, so each configured module keeps its own
                // values.
                string registryPath = string.Format(@"Software\Talrelor\Instruments\{0}\Configurations\{1}",
                    Identity.Info().InstrumentType, bsmID);

                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryPath, false))
                {
                    if(key!=null)
                        returnedVal = (string)key.GetValue(valueName, defaultPrompt);  
                }
            }
            catch(Exception)
            {
                returnedVal = defaultPrompt;
            }

            float fTemp;
            if (!float.TryParse(returnedVal, out fTemp))
                fTemp = defaultValue;

            return fTemp;
        }

        /// <summary>
        /// The value is stored as fixed-point text, so precision rounds it: 0.456 with precision 2
        /// is saved as "0.46". The key is only opened, not created, so when it is absent nothing is
        /// written and nothing is logged.
        /// </summary>
        private void SetRegistryValue(string valueName, float value, int precision)
        {
            try
            {
                string prompt = string.Format("{0:F" + precision.ToString() + "}", value);

                string registryPath = string.Format(@"Software\Talrelor\Instruments\{0}\Configurations\{1}",
                    Identity.Info().InstrumentType, bsmID);

                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryPath, true)) // set write permissions
                {
                    if (key != null)
                        key.SetValue(valueName, prompt, RegistryValueKind.String);
                }
            }
            catch(Exception ex)
            {
                // we failed to update the registry, record it so the lost value is visible
                TraceLog.Write(TraceLevel.Error, "Failed to save " + valueName + " :" + ex.Message, "RemoteBSM.SetRegistryValue");
            }
        }

        /// <summary>
        /// Falls back to 15000, or to 18000 when IsIClass is set. Both directions use precision 0,
        /// so a fractional raw value is rounded to a whole number when saved.
        /// </summary>
        public float HighPressureLimit
        {
            get
            {
                float maxPressure = 15000;
                if (IsIClass)
                {
                   maxPressure = 18000;
                }
                float tempPressure = GetRegistryValue("HighPressureLimit", maxPressure, 0);
                tempPressure *= (float)Globals.PressureConversionFactor;
                return tempPressure;
            }
            set
            {
                float tempPressure = value / (float)Globals.PressureConversionFactor;
                SetRegistryValue("HighPressureLimit", tempPressure, 0);
            }
        }

        /// <summary>
        /// Falls back to 0.45 when nothing is saved, and is kept to two decimals.
        /// </summary>
        public float FlowRampRate
        {
            get { return GetRegistryValue("FlowRampRate", 0.45f, 2); }
            set { SetRegistryValue("FlowRampRate", value, 2); }
        }
    }
}
