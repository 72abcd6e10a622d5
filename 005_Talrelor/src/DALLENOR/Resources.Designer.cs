namespace Talrelor.ACQUITY {
    /// <summary>
    ///   Provides access to localizable resources for this instrument.
    /// </summary>
    [InitializeResources]
    internal class Resources : AcquityResources {

        private static System.Resources.ResourceManager rm = null;
        private static System.Reflection.Assembly assy = null;
        private static IdentityInfo identityInfo = Identity.Info();

        private static string name = string.Empty;

        // Resource Initializer
        public static void Initialize(System.Reflection.Assembly a) {
            if (rm == null) {
                assy = a;
                System.Reflection.AssemblyName assyName = new System.Reflection.AssemblyName(a.FullName);
                name = assyName.Name;
                rm = AcquityResources.Initialize(name, assy);

                AcquityResources.AddICSResources(identityInfo.InstrumentType, identityInfo.FilenameRoot, identityInfo.CoreResources, identityInfo.Resources);
            }
        }

        // Static access to a resource.  
        public static string GetString(string resourceName) {
            return AcquityResources.GetString(resourceName, name, assy, ref rm);
        }

        public static string GetICSEnumeration(string typeName, string id) {
            return AcquityResources.GetICSEnumeration(Identity.Info().FilenameRoot, typeName, id);
        }
    }
}
