// Stand-in for the maker's trace log, which is not here: entries go to System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.IO;

namespace Talrelor.ACQUITY
{
    public class TraceLog
    {
        public static void Write(TraceLevel level, string message, string source)
        {
            Trace.WriteLine(string.Format("{0} [{1}] {2}", level, source, message));
        }

        static TextWriterTraceListener logFile;

        // Also writes the entries to fileName in the console's folder of local application data.
        public static void Initialize(string fileName, bool append)
        {
            if (logFile != null)
                return;
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Talrelor");
            Directory.CreateDirectory(folder);
            logFile = new TextWriterTraceListener(new StreamWriter(Path.Combine(folder, fileName), append));
            Trace.Listeners.Add(logFile);
            Trace.AutoFlush = true;
        }

        public static void WriteException(Exception e)
        {
            WriteException(e, null);
        }

        public static void WriteException(Exception e, string source)
        {
            Write(TraceLevel.Error, e.ToString(), source);
        }
    }
}
