// Stand-in for the maker's trace log, which is not here: entries go to System.Diagnostics.Trace.
using System;
using System.Diagnostics;

namespace Talrelor.ACQUITY
{
    public class TraceLog
    {
        public static void Write(TraceLevel level, string message, string source)
        {
            Trace.WriteLine(string.Format("{0} [{1}] {2}", level, source, message));
        }

        public static void WriteException(Exception e, string source)
        {
            Write(TraceLevel.Error, e.ToString(), source);
        }
    }
}
