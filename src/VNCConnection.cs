using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace IxvaRo
{
    /// <summary>
    /// Finds the help desk's address and starts the VNC server toward it.
    /// </summary>
    public static class VNCConnection
    {
        /// <summary>
        /// The port a listening VNC viewer waits on when the address names none.
        /// </summary>
        private const int DefaultPort = 5500;

        /// <summary>
        /// The winvnc started for this session.
        /// </summary>
        private static Process server;

        /// <summary>
        /// Looks the help desk number up in the map file, one "number=host:port" a line. Returns
        /// the address, or "" when the number or the file is missing.
        /// </summary>
        public static string GetHelpDeskAddress(int desk, string mapPath)
        {
            if (!File.Exists(mapPath))
            {
                LogWriter.LogEntry("Help desk map not found: " + mapPath);
                return "";
            }
            foreach (string line in File.ReadAllLines(mapPath))
            {
                string[] entry = line.Split('=');
                if (entry.Length == 2 && entry[0].Trim() == Convert.ToString(desk))
                {
                    return entry[1].Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// Splits "host:port" into its parts; the port is DefaultPort when none is given.
        /// </summary>
        public static void SplitAddress(string address, out string host, out int port)
        {
            string[] parts = address.Split(':');
            host = parts[0];
            port = parts.Length > 1 && parts[1].Length > 0 ? Convert.ToInt32(parts[1]) : DefaultPort;
        }

        /// <summary>
        /// Starts the winvnc.exe beside the program, connecting back to the help desk's listening
        /// viewer.
        /// </summary>
        public static void StartServer(string address)
        {
            SplitAddress(address, out string host, out int port);
            ProcessStartInfo info = new ProcessStartInfo(Statics.ProgramPath + "\\winvnc.exe", "-connect " + host + "::" + port + " -run");
            info.UseShellExecute = false;
            info.WorkingDirectory = Statics.ProgramPath;
            server = Process.Start(info);
        }

        /// <summary>
        /// Stops the winvnc started for this session, if it still runs.
        /// </summary>
        public static void StopServer()
        {
            try
            {
                if (server != null && !server.HasExited)
                {
                    server.Kill();
                    server.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
                // It ended on its own before it could be killed.
            }
            catch (Win32Exception ex)
            {
                LogWriter.Exception("Unable to stop winvnc.", ex, false);
            }
        }
    }
}
