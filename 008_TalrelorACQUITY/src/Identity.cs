/*
 * Builds the IdentityInfo for the executing assembly on the first Info() call, then returns that
 * cached instance.
 */
using System.Reflection;
using System.Runtime;
using System.Resources;

namespace Talrelor.ACQUITY
{
    public class Identity
    {
        static IdentityInfo info;

        public static IdentityInfo Info()
        {
            if (info == null)
            {
                info = new IdentityInfo(Assembly.GetExecutingAssembly());
            }
            return info;
        }
    }

}
