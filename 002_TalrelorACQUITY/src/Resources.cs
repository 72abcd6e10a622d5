using System.Reflection;
using System.Resources;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// This class is used to return the strings contained in the BSMControl and BSMInterface libraries.
    /// </summary>
    class Resources : AcquityResources
    {
        /// <summary>
        /// Holds the response resource manager to be used by this class instance.  
        /// Can be shared by controls that use the same language (static).
        /// </summary>
        private static ResourceManager rm = null;
        /// <summary>
        /// These fields are static, so one resource manager and one assembly are shared by every
        /// caller in the process.
        /// </summary>
        private static ResourceManager rmICS = null;
        private static Assembly assy = null;
        private static string name = string.Empty;
        private static string nameICS = string.Empty;

        /// <summary>
        /// Initializes a ResourceManager instance based on the assembly and namespace.  Uses the current locale to select the correct resource.
        /// </summary>
        /// <param name="a">The assembly of the calling executable.</param>
        public static new void Initialize(Assembly a)
        {
            // Only the first call takes effect. Later calls with another assembly are ignored
            // while rm is set.
            if (rm == null)
            {
                assy = a;
                name = assy.GetName().Name;
                rm = AcquityResources.Initialize(name, assy);
            }
        }

        /// <summary>
        /// Returns a string value (if it exists) from the current ResourceManager from the resources file.  
        /// Will initialize the resource manager as it uses the current assembly.
        /// </summary>
        /// <param name="resourceName">The name of the resource to look up.</param>
        /// <returns>The string stored under the resource name.</returns>
        public static new string GetString(string resourceName)
        {
            // Falls back to this library's assembly when nothing has initialized it first.
            Initialize(Assembly.GetExecutingAssembly());

            // rm is passed by reference, so the call can replace the shared manager.
            return AcquityResources.GetString(resourceName, name, assy, ref rm);
        }
    }
}
