using System;
using System.IO;

namespace IxvaRo
{
    /// <summary>
    /// Appends timestamped lines to the log file in the program folder.
    /// </summary>
    public static class LogWriter
    {
        private static readonly object writeLock = new object();

        public static void LogEntry(string message)
        {
            lock (writeLock)
            {
                try
                {
                    File.AppendAllText(Statics.ProgramPath + "\\IxvaRo.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
                }
                catch
                {
                    // Logging must never take the program down.
                }
            }
        }

        /// <summary>
        /// Logs the message with the exception; the details are added when asked for.
        /// </summary>
        public static void Exception(string message, Exception ex, bool details)
        {
            LogEntry(message + " " + (details ? Convert.ToString(ex) : ex.Message));
        }
    }
}
