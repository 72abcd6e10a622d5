/*
 * Holds the startup parameters for a BSM configuration and moves them between three forms:
 * in-memory fields, an XML string and registry values under LocalMachine. BSMStartupParameters
 * carries the values. BSMStartupSettings keeps a working set and a separate default set, and
 * builds its registry path from the configuration id. It reads or writes each value under the name
 * given by its constant. Set parses the XML that ToString produces, Restore loads from the
 * registry or falls back to defaults, and Store writes back to it. An implicit conversion turns
 * these parameters into the same-named type in the enclosing namespace, adding fixed flow ramp and
 * pressure values.
 */
using System;
using System.Xml;
using system=System;
using Microsoft.Win32;

namespace Talrelor.ACQUITY
{
namespace V140
{
  public class BSMStartupParameters
  {
	public bool            primeA1          = true;
    public bool            primeA2          = true;
	public bool            primeB1          = true;
	public bool            primeB2          = true;
	public float           primeTime        =  1.0f;
    public bool            primeSealWash    = true;
    public float           finalFlowRate    =  0.25f;
    public int             finalSolventA    =  1;
    public int             finalSolventB    =  1;
    public float           finalCompositionA= 100f;

    /// <summary>
    /// Leaves every field at its initializer value, which is how the defaults instance in
    /// BSMStartupSettings gets its factory values.
    /// </summary>
    public BSMStartupParameters()
    {}
    /// <summary>
    /// Copies all ten fields, so the copy can be changed without touching its source.
    /// </summary>
    public BSMStartupParameters(BSMStartupParameters src)
    {
      primeA1          = src.primeA1;
      primeA2          = src.primeA2;
      primeB1          = src.primeB1;
      primeB2          = src.primeB2;
      primeTime        = src.primeTime;
      primeSealWash    = src.primeSealWash;
      finalFlowRate    = src.finalFlowRate;
      finalSolventA    = src.finalSolventA;
      finalSolventB    = src.finalSolventB;
      finalCompositionA= src.finalCompositionA;
    }
    /// <summary>
    /// Converts to the same-named type in the enclosing Talrelor.ACQUITY namespace by copying the
    /// ten shared fields. It also sets flowRamp to 2.0 and maxPressure to 15000, which this type
    /// does not carry. A null value throws when its fields are read.
    /// </summary>
    public static implicit operator Talrelor.ACQUITY.BSMStartupParameters(BSMStartupParameters value)
    {
     return new Talrelor.ACQUITY.BSMStartupParameters()
     {
         primeA1 = value.primeA1,
         primeA2 = value.primeA2,
         primeB1 = value.primeB1,
         primeB2 = value.primeB2,
         primeTime = value.primeTime,
         primeSealWash = value.primeSealWash,
         finalFlowRate = value.finalFlowRate,
         finalSolventA = value.finalSolventA,
         finalSolventB = value.finalSolventB,
         finalCompositionA = value.finalCompositionA,
         flowRamp = 2.0f,
         maxPressure = 15000,
     };
    }
  }

  class BSMStartupSettings: Talrelor.ACQUITY.V140.SysStartupSettings
  {
	/// <summary>
	/// The working set: Set, Restore, SetDefaults and SetNanoDefaults change it, and ToString and
	/// Store read it.
	/// </summary>
	public  BSMStartupParameters  parameters = new BSMStartupParameters();
    /// <summary>
    /// Readonly fixes only the reference, not the fields. SetDefaults copies from it rather than
    /// sharing it, so edits to parameters after SetDefaults do not reach it.
    /// </summary>
    public readonly BSMStartupParameters  defaults   = new BSMStartupParameters();

	/// <summary>
	/// Each name is both the XML element name read by Set and the registry value name used by
	/// Restore and Store. ToString writes the same text as literal tags.
	/// </summary>
	public  const  string   primeA1Name           = "PrimeA1";
    public  const  string   primeA2Name           = "PrimeA2";
	public  const  string   primeB1Name           = "PrimeB1";
	public  const  string   primeB2Name           = "PrimeB2";
	public  const  string   primeTimeName         = "PrimeTime";
    public  const  string   primeSealWashName     = "PrimeSealWash";
    public  const  string   finalFlowRateName     = "FinalFlowRate";
    public  const  string   finalCompositionAName = "FinalCompositionA";
    public  const  string   finalSolventAName     = "FinalSolventA";
    public  const  string   finalSolventBName     = "FinalSolventB";

    /// <summary>
    /// Relative to the LocalMachine hive, which Restore and Store open.
    /// </summary>
    public  const  string   rootKeyName           = @"Software\Talrelor\Instruments";

    public  string          bsmKeyName;
    private string          configName;

    /// <summary>
    /// Hidden, so every instance is built with a configuration id and therefore has a registry
    /// path.
    /// </summary>
    private BSMStartupSettings()
    {}

    public BSMStartupSettings(string id)
    {
      configName = id;
      // For example, an id of "Config1" gives Software\Talrelor\Instruments\<instrument
      // type>\Configurations\Config1\Startup Settings.
      bsmKeyName = system.String.Format(@"{0}\{1}\Configurations\{2}\Startup Settings", rootKeyName, Identity.Info().InstrumentType,id);
    }

    override public void SetDefaults()
    {
      // A fresh copy replaces the object, so a reference a caller took earlier no longer sees
      // later changes.
      parameters = new BSMStartupParameters(defaults);
    }

    public override void SetNanoDefaults()
    {
       // Starts from the full defaults, then turns off priming of A2 and B2. It changes the final
       // flow rate from 0.25 to 0.3 and composition A from 100 to 95, and every other field keeps
       // its default.
       SetDefaults();
       parameters.primeA2 = false;
       parameters.primeB2 = false;
       parameters.finalFlowRate = 0.3f;
       parameters.finalCompositionA = 95f;
    }
    public override void Set(string xml) // set from a store XML string
    {
      XmlDocument xmldoc  = new XmlDocument( );
      xmldoc.LoadXml(xml);
      // The root element's name is not checked; only its children are read.
      XmlElement root     = xmldoc.DocumentElement;
      // Only the exact text "true" gives true, so "True" or "1" give false. Every element must be
      // present: for a missing one the indexer returns null and reading InnerText throws.
      parameters.primeA1  = root[primeA1Name].InnerText=="true"? true:false;
      parameters.primeA2  = root[primeA2Name].InnerText=="true"? true:false;
      parameters.primeB1  = root[primeB1Name].InnerText=="true"? true:false;
      parameters.primeB2  = root[primeB2Name].InnerText=="true"? true:false;
      // Prime time is parsed with AcquityResources.NumericFormat while the other floats use the
      // invariant format, matching the format ToString writes each field with.
      parameters.primeTime= system.Convert.ToSingle(root[primeTimeName].InnerText,AcquityResources.NumericFormat);
      parameters.primeSealWash = root[primeSealWashName].InnerText=="true"? true:false;
      parameters.finalFlowRate = system.Convert.ToSingle(root[finalFlowRateName].InnerText, system.Globalization.NumberFormatInfo.InvariantInfo);
      // Convert.ToInt32 without a format provider parses with the current culture.
      parameters.finalSolventA = system.Convert.ToInt32(root[finalSolventAName].InnerText);
      parameters.finalSolventB = system.Convert.ToInt32(root[finalSolventBName].InnerText);
      parameters.finalCompositionA = system.Convert.ToSingle(root[finalCompositionAName].InnerText, system.Globalization.NumberFormatInfo.InvariantInfo);
    }

    public override string ToString()
    {
      // Builds the XML that Set parses. Floats are written with two decimals, so a flow rate of
      // 0.333 comes back from Set as 0.33.
      string ret="<Startup>";
      ret += "<PrimeA1>"          + (parameters.primeA1          ? "true" : "false") + "</PrimeA1>";
      ret += "<PrimeA2>"          + (parameters.primeA2          ? "true" : "false") + "</PrimeA2>";
      ret += "<PrimeB1>"          + (parameters.primeB1          ? "true" : "false") + "</PrimeB1>";
      ret += "<PrimeB2>"          + (parameters.primeB2          ? "true" : "false") + "</PrimeB2>";
      ret += "<PrimeTime>"        +  parameters.primeTime.ToString("F2",AcquityResources.NumericFormat) + "</PrimeTime>";
      ret += "<PrimeSealWash>"    + (parameters.primeSealWash    ? "true" : "false") + "</PrimeSealWash>";
      ret += "<FinalFlowRate>"    +  parameters.finalFlowRate.ToString("F2",system.Globalization.NumberFormatInfo.InvariantInfo) + "</FinalFlowRate>";
      ret += "<FinalSolventA>"    +  parameters.finalSolventA + "</FinalSolventA>";
      ret += "<FinalSolventB>"    +  parameters.finalSolventB + "</FinalSolventB>";
      ret += "<FinalCompositionA>"+  parameters.finalCompositionA.ToString("F2",system.Globalization.NumberFormatInfo.InvariantInfo) + "</FinalCompositionA>";
      ret += "</Startup>";
      return ret;
    }

    /// <summary>
    /// A missing key gives the defaults, so a first run returns the defaults. Each value
    /// that is absent falls back to its own default.
    /// </summary>
    public override void Restore()  // restore values from registry
    {
      // Opened read-only under LocalMachine, so no administrator rights are needed.
      using( RegistryKey key = Registry.LocalMachine.OpenSubKey( bsmKeyName ) )
		if( key != null ) 
		{
          // When the key exists, values are written into the existing parameters object rather
          // than a new one, so references callers already hold see the restored values.
          parameters.primeA1         = SysStartupSettings.GetBoolean( key, primeA1Name         , defaults.primeA1          );
          parameters.primeA2         = SysStartupSettings.GetBoolean( key, primeA2Name         , defaults.primeA2          );
          parameters.primeB1         = SysStartupSettings.GetBoolean( key, primeB1Name         , defaults.primeB1          );
          parameters.primeB2         = SysStartupSettings.GetBoolean( key, primeB2Name         , defaults.primeB2          );
          parameters.primeTime       = SysStartupSettings.GetFloat  ( key, primeTimeName       , defaults.primeTime        );
          parameters.primeSealWash   = SysStartupSettings.GetBoolean( key, primeSealWashName   , defaults.primeSealWash    );
          parameters.finalFlowRate   = SysStartupSettings.GetFloat  ( key, finalFlowRateName   , defaults.finalFlowRate    );
          parameters.finalSolventA   = SysStartupSettings.GetInt    ( key, finalSolventAName   , defaults.finalSolventA    );
          parameters.finalSolventB   = SysStartupSettings.GetInt    ( key, finalSolventBName   , defaults.finalSolventB    );
          parameters.finalCompositionA = SysStartupSettings.GetFloat( key, finalCompositionAName,defaults.finalCompositionA );
        }
        else
          SetDefaults();
    }
    public override void Store()  // Stores settings in the registry
    {
      // CreateSubKey opens the key for writing and first creates any missing part of the path,
      // unlike the read-only open in Restore.
      using( RegistryKey key = Registry.LocalMachine.CreateSubKey( bsmKeyName ) )
		if( key != null ) 
		{
          // Writes under the same value names that Restore reads.
          SysStartupSettings.SetBoolean( key, primeA1Name         , parameters.primeA1         );
          SysStartupSettings.SetBoolean( key, primeA2Name         , parameters.primeA2         );
          SysStartupSettings.SetBoolean( key, primeB1Name         , parameters.primeB1         );
          SysStartupSettings.SetBoolean( key, primeB2Name         , parameters.primeB2         );
          SysStartupSettings.SetFloat  ( key, primeTimeName       , parameters.primeTime       );
          SysStartupSettings.SetBoolean( key, primeSealWashName   , parameters.primeSealWash   );
          SysStartupSettings.SetFloat  ( key, finalFlowRateName   , parameters.finalFlowRate   );
          SysStartupSettings.SetInt    ( key, finalSolventAName   , parameters.finalSolventA   );
          SysStartupSettings.SetInt    ( key, finalSolventBName   , parameters.finalSolventB   );
          SysStartupSettings.SetFloat  ( key, finalCompositionAName,parameters.finalCompositionA);
        }
    }

    public override string ConfigName 
    { 
      // The id given to the constructor; it is also the folder just above Startup Settings in
      // bsmKeyName.
      get{return configName;}
    }
  }
}
}
