using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace IxvaRo
{
    public static class CleanUp
    {
        /// <summary>
        /// Kills every process of that name.
        /// </summary>
        public static void KillProcesses(string name)
        {
            foreach (Process process in Process.GetProcessesByName(name))
            {
                using (process)
                {
                    try
                    {
                        process.Kill();
                        process.WaitForExit(5000);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.Exception("Unable to stop process: " + name, ex, false);
                    }
                }
            }
        }

        /// <summary>
        /// Ends the session: stops winvnc and removes the pen tool's Temp folder; exits the
        /// application when asked to.
        /// </summary>
        public static void Master(bool exit)
        {
            VNCConnection.StopServer();
            KillProcesses("winvnc");
            try
            {
                if (Directory.Exists(Statics.ProgramPath + "\\Temp"))
                {
                    Directory.Delete(Statics.ProgramPath + "\\Temp", true);
                }
            }
            catch (Exception ex)
            {
                LogWriter.Exception("Unable to remove the Temp folder.", ex, false);
            }
            if (exit)
            {
                Application.Exit();
            }
        }
    }
}
