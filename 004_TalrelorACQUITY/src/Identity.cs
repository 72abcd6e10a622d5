/*
 * Lazily builds one IdentityInfo from the executing assembly on first request, then returns that
 * same cached instance on every later call.
 */
using System.Reflection;

namespace Talrelor.ACQUITY 
{
    public class Identity
    {
        static IdentityInfo info = null;
        public const string LCCMainControlName = "BSMControl";
        public static IdentityInfo Info()
        {
            if (info == null)
                info = new IdentityInfo(Assembly.GetExecutingAssembly());
            return info;
        }
    }
}
