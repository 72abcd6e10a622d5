/*
 * Holds one configuration's startup parameters and moves them between three forms: an XML string,
 * registry values under HKEY_LOCAL_MACHINE, and built-in defaults. ToString and Set handle the XML
 * form with the same element names. Restore and Store handle the registry. parameters is the live
 * set that callers edit and controls fill. defaults is a separate readonly reference whose field
 * initial values supply every fallback. CompatBSMStartupParameters is the plain value holder, with
 * those initial values and a copy constructor that copies field by field.
 */
using System;

namespace Talrelor.ACQUITY
{

public class CompatBSMStartupSettings: SysStartupSettings
{
    /// <summary>
    /// Used as XML element names by Set and as registry value names by Restore and Store; ToString
    /// writes the same names as literal tags.
    /// </summary>
    public const string primeA1Name="PrimeA1";
    public const string primeA2Name="PrimeA2";
    public const string primeB1Name="PrimeB1";
    public const string primeB2Name="PrimeB2";
    public const string primeTimeName="PrimeTime";
    public const string primeSealWashName="PrimeSealWash";

    public const string finalFlowRateName="FinalFlowRate";
    public const string finalCompositionAName="FinalCompositionA";
    public const string finalSolventAName="FinalSolventA";
    public const string finalSolventBName="FinalSolventB";

    public const string rootKeyName=@"Software\Talrelor\Instruments";
    public string bsmKeyName;
    public CompatBSMStartupParameters parameters=new CompatBSMStartupParameters();
    /// <summary>
    /// In this class it is only read, by SetDefaults and Restore, so its fields keep the initial
    /// values of CompatBSMStartupParameters.
    /// </summary>
    public readonly CompatBSMStartupParameters defaults=new CompatBSMStartupParameters();
    private string configName;

    private CompatBSMStartupSettings() {}
    public CompatBSMStartupSettings(string id)
    {
        configName=id;
        // For id "X" the key is Software\Talrelor\Instruments\<instrument
        // type>\Configurations\X\Startup Settings, so each configuration keeps its own values.
        bsmKeyName=string.Format(@"{0}\{1}\Configurations\{2}\Startup Settings",
            rootKeyName, Identity.Info().InstrumentType,id);
    }

    public override void SetDefaults()
    {
        // Copies defaults into a new instance, so later edits to parameters leave defaults
        // untouched; any caller still holding the old parameters object keeps the old values.
        parameters=new CompatBSMStartupParameters(defaults);
    }

    public override void SetNanoDefaults()
    {
        // Example: starting from the defaults, the A2 and B2 prime lines are turned off, the flow
        // goes from 0.25 to 0.3 and composition A goes from 100 to 95, so StartupProc later asks
        // for 5 on B.
        SetDefaults();
        parameters.primeA2=false;
        parameters.primeB2=false;
        parameters.finalFlowRate=.3f;
        parameters.finalCompositionA=95.0f;
    }

    public override void Set(string xml)
    {
        // All ten elements must be present under the root element; a missing one makes its indexer
        // return null, and reading InnerText then throws, leaving the fields read so far already
        // changed.
        System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
        doc.LoadXml(xml);
        System.Xml.XmlElement docElem=doc.DocumentElement;

        // A flag is true only for the exact text "true".
        parameters.primeA1=(docElem[primeA1Name].InnerText=="true");
        parameters.primeA2=(docElem[primeA2Name].InnerText=="true");
        parameters.primeB1=(docElem[primeB1Name].InnerText=="true");
        parameters.primeB2=(docElem[primeB2Name].InnerText=="true");
        parameters.primeTime=Convert.ToSingle(
            docElem[primeTimeName].InnerText,
            Talrelor.ACQUITY.AcquityResources.NumericFormat);
        parameters.primeSealWash=(docElem[primeSealWashName].InnerText=="true");

        parameters.finalFlowRate=Convert.ToSingle(
            docElem[finalFlowRateName].InnerText,
            System.Globalization.NumberFormatInfo.InvariantInfo);
        // Solvent numbers must be whole-number text; a value such as 1.0 makes Convert.ToInt32
        // throw a FormatException.
        parameters.finalSolventA=Convert.ToInt32(docElem[finalSolventAName].InnerText);
        parameters.finalSolventB=Convert.ToInt32(docElem[finalSolventBName].InnerText);
        parameters.finalCompositionA=Convert.ToSingle(
            docElem[finalCompositionAName].InnerText,
            System.Globalization.NumberFormatInfo.InvariantInfo);
    }

    public override string ToString()
    {
        // Floats are written with two decimals in invariant format, so a flow of 0.3 becomes 0.30;
        // booleans are the lowercase true or false that Set reads back.
        return @"<Startup><PrimeA1>" + (parameters.primeA1?"true":"false")
            + @"</PrimeA1><PrimeA2>" + (parameters.primeA2?"true":"false")
            + @"</PrimeA2><PrimeB1>" + (parameters.primeB1?"true":"false")
            + @"</PrimeB1><PrimeB2>" + (parameters.primeB2?"true":"false")
            + @"</PrimeB2><PrimeTime>"
            + parameters.primeTime.ToString(
                "F2",System.Globalization.NumberFormatInfo.InvariantInfo)
            + @"</PrimeTime><PrimeSealWash>"
            + (parameters.primeSealWash?"true":"false")
            + @"</PrimeSealWash><FinalFlowRate>"
            + parameters.finalFlowRate.ToString(
                "F2", System.Globalization.NumberFormatInfo.InvariantInfo)
            + @"</FinalFlowRate><FinalSolventA>"
            + parameters.finalSolventA
            + @"</FinalSolventA><FinalSolventB>"
            + parameters.finalSolventB
            + @"</FinalSolventB><FinalCompositionA>"
            + parameters.finalCompositionA.ToString(
                "F2", System.Globalization.NumberFormatInfo.InvariantInfo)
            + @"</FinalCompositionA></Startup>";
    }

    public override void Restore()
    {
        // Opened read-only, so no administrator rights are needed; a missing key gives the
        // defaults.
        using (Microsoft.Win32.RegistryKey key=Microsoft.Win32.Registry.LocalMachine.OpenSubKey(bsmKeyName))
        {
            // Each value is read through a SysStartupSettings helper with the matching defaults
            // field as its fallback; when the key is absent, parameters becomes a fresh copy of
            // defaults.
            if (key!=null) 
            {
                parameters.primeA1=SysStartupSettings.GetBoolean(key,primeA1Name,defaults.primeA1);
                parameters.primeA2=SysStartupSettings.GetBoolean(key,primeA2Name,defaults.primeA2);
                parameters.primeB1=SysStartupSettings.GetBoolean(key,primeB1Name,defaults.primeB1);
                parameters.primeB2=SysStartupSettings.GetBoolean(key,primeB2Name,defaults.primeB2);
                parameters.primeTime=SysStartupSettings.GetFloat(key,primeTimeName,defaults.primeTime);
                parameters.primeSealWash=SysStartupSettings.GetBoolean(key,primeSealWashName,defaults.primeSealWash);

                parameters.finalFlowRate=SysStartupSettings.GetFloat(key,finalFlowRateName,defaults.finalFlowRate);
                parameters.finalSolventA=SysStartupSettings.GetInt(key,finalSolventAName,defaults.finalSolventA);
                parameters.finalSolventB=SysStartupSettings.GetInt(key,finalSolventBName,defaults.finalSolventB);
                parameters.finalCompositionA=SysStartupSettings.GetFloat(key,finalCompositionAName,defaults.finalCompositionA);
            }
            else
                SetDefaults();
        }
    }

    public override void Store()
    {
        // CreateSubKey opens the key or creates it along with any missing parent keys, and writing
        // under HKEY_LOCAL_MACHINE needs write access there.
        using (Microsoft.Win32.RegistryKey key=Microsoft.Win32.Registry.LocalMachine.CreateSubKey(bsmKeyName))
        {
            if (key!=null) 
            {
                SysStartupSettings.SetBoolean(key,primeA1Name,parameters.primeA1);
                SysStartupSettings.SetBoolean(key,primeA2Name,parameters.primeA2);
                SysStartupSettings.SetBoolean(key,primeB1Name,parameters.primeB1);
                SysStartupSettings.SetBoolean(key,primeB2Name,parameters.primeB2);
                SysStartupSettings.SetFloat(key,primeTimeName,parameters.primeTime);
                SysStartupSettings.SetBoolean(key,primeSealWashName,parameters.primeSealWash);

                SysStartupSettings.SetFloat(key,finalFlowRateName,parameters.finalFlowRate);
                SysStartupSettings.SetInt(key,finalSolventAName,parameters.finalSolventA);
                SysStartupSettings.SetInt(key,finalSolventBName,parameters.finalSolventB);
                SysStartupSettings.SetFloat(key,finalCompositionAName,parameters.finalCompositionA);
            }
        }
    }

    /// <summary>
    /// Returns the id given to the constructor, unchanged.
    /// </summary>
    public override string ConfigName { get { return configName; } }
}

public class CompatBSMStartupParameters
{
    /// <summary>
    /// Initial values: all four prime lines and the seal wash on, a prime time of 1.0, a flow of
    /// 0.25, solvent 1 on both sides and 100 for A, which with 100-A in StartupProc gives 0 on B.
    /// </summary>
    public bool primeA1=true;
    public bool primeA2=true;
    public bool primeB1=true;
    public bool primeB2=true;
    public float primeTime=1.0f;
    public bool primeSealWash=true;
    public float finalFlowRate=.25f;
    public int finalSolventA=1;
    public int finalSolventB=1;
    public float finalCompositionA=100;

    public CompatBSMStartupParameters() {}
    /// <summary>
    /// Every field is a value type and each one is copied, so the new instance shares no state with
    /// src.
    /// </summary>
    public CompatBSMStartupParameters(CompatBSMStartupParameters src)
    {
        primeA1=src.primeA1;
        primeA2=src.primeA2;
        primeB1=src.primeB1;
        primeB2=src.primeB2;
        primeTime=src.primeTime;
        primeSealWash=src.primeSealWash;

        finalFlowRate=src.finalFlowRate;
        finalSolventA=src.finalSolventA;
        finalSolventB=src.finalSolventB;
        finalCompositionA=src.finalCompositionA;
    }
}

}
