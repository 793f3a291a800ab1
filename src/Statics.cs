using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace IxvaRo
{
    /// <summary>
    /// Values shared by the forms for the whole run of the program.
    /// </summary>
    public static class Statics
    {
        /// <summary>
        /// True once the session is ending, so the toolbar's checks and the windows stop acting.
        /// </summary>
        public static bool Disconnecting { get; set; }

        /// <summary>
        /// The folder the program runs from, without a trailing separator.
        /// </summary>
        public static string ProgramPath { get; } = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// The help desk number of the connection, empty when an address was entered instead.
        /// </summary>
        public static string DeskNumber { get; set; }

        /// <summary>
        /// The help desk address of the connection.
        /// </summary>
        public static string Address { get; set; }

        /// <summary>
        /// The file the download window is fetching.
        /// </summary>
        public static string CurrentDownload { get; set; }

        /// <summary>
        /// The program's version.
        /// </summary>
        public static Version CurrentFileVersion { get; } = Assembly.GetExecutingAssembly().GetName().Version;

        /// <summary>
        /// The System32 folder, where cmd.exe, icacls.exe, attrib.exe and the print spool live.
        /// </summary>
        public static string CMDPath { get; set; } = Path.Combine(Environment.GetEnvironmentVariable("SystemRoot") ?? "C:\\Windows", "System32");

        /// <summary>
        /// The address the installers are downloaded from, ending with a slash.
        /// </summary>
        public static string DownloadServer { get; set; } = ConfigurationManager.AppSettings["DownloadServer"] ?? "https://downloads.example/";
    }
}
