/*
 * Lazily builds one shared resource manager for the "RemoteBSM" resources. Only the first
 * Initialize call does the work: it records the assembly and adds the instrument's ICS resources
 * from the identity info. Later calls do nothing. GetString runs Initialize with the executing
 * assembly first, so lookups work even if nothing initialized the class.
 */
using System.Reflection;
using System.Resources;

namespace Talrelor.ACQUITY
{
    [InitializeResources]
    internal class Resources : AcquityResources
    {
        static ResourceManager rm = null;
        static Assembly assy = null;  // Assembly in which this resource is initialized
        static IdentityInfo identityInfo = Identity.Info();
        static string name = "RemoteBSM";

        public static void Initialize(Assembly a)
        {
            if (rm == null)
            {
                assy = a;
                rm = Initialize(name, assy);

                AddICSResources(identityInfo.InstrumentType,
                    identityInfo.FilenameRoot,
                    identityInfo.CoreResources,
                    identityInfo.Resources);
            }
        }

        public static string GetString(string resourceName)
        {
            Initialize(Assembly.GetExecutingAssembly());
            return GetString(resourceName, name, assy, ref rm);
        }
    }
}
