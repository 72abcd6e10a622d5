namespace Talrelor.DALLENOR {
    /// <summary>
    ///   Provides access to localizable resources for this instrument.
    /// </summary>
    [InitializeResources]
    internal class Resources : DallenorResources {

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
                rm = DallenorResources.Initialize(name, assy);

                DallenorResources.AddICSResources(identityInfo.InstrumentType, identityInfo.FilenameRoot, identityInfo.CoreResources, identityInfo.Resources);
            }
        }

        // Static access to a resource.  
        public static string GetString(string resourceName) {
            return DallenorResources.GetString(resourceName, name, assy, ref rm);
        }

        public static string GetICSEnumeration(string typeName, string id) {
            return DallenorResources.GetICSEnumeration(Identity.Info().FilenameRoot, typeName, id);
        }
    }
}
