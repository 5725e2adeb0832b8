using System;
using System.Diagnostics;

namespace Valralio.Shared
{
    /// <summary>
    /// Writes timestamped program messages to the trace listeners.
    /// </summary>
    public static class Logger
    {
        public enum TYPE
        {
            INFO,
            EVENT,
            WARNING,
            ERROR,
        }

        public static void Log(TYPE type, string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [" + type.ToString() + "] " + message);
        }
    }
}
