using System;
using System.Diagnostics;

namespace IxvaRo
{
    /// <summary>
    /// Resets ownership, access and attributes of files through Windows' icacls.exe and
    /// attrib.exe in the System32 folder.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class ICACLS
    {
        /// <summary>
        /// Makes the user the owner of the path; with recursive, of all below it too.
        /// </summary>
        public UpdateFileSettingsReturn SetOwner(string path, SystemUser user, bool recursive)
        {
            return Run("icacls.exe", Quote(path) + " /setowner " + user + (recursive ? " /T" : "") + " /C");
        }

        /// <summary>
        /// Grants the user full control of the path; with recursive, of all below it too. With
        /// replace, the user's earlier grants are replaced rather than added to.
        /// </summary>
        public UpdateFileSettingsReturn SetAccess(string path, SystemUser user, bool recursive, bool replace)
        {
            return Run("icacls.exe", Quote(path) + (replace ? " /grant:r " : " /grant ") + user + ":F" + (recursive ? " /T" : "") + " /C");
        }

        /// <summary>
        /// Clears the read-only, system and hidden attributes of the path; with recursive, of all
        /// files and folders below it too.
        /// </summary>
        public UpdateFileSettingsReturn SetAttributes(string path, bool recursive)
        {
            return Run("attrib.exe", "-R -S -H " + Quote(path) + (recursive ? " /S /D" : ""));
        }

        private static string Quote(string path)
        {
            return "\"" + path + "\"";
        }

        private static UpdateFileSettingsReturn Run(string program, string arguments)
        {
            UpdateFileSettingsReturn result = new UpdateFileSettingsReturn();
            try
            {
                using (Process app = new Process())
                {
                    app.StartInfo.FileName = Statics.CMDPath + "\\" + program;
                    app.StartInfo.Arguments = arguments;
                    app.StartInfo.UseShellExecute = false;
                    app.StartInfo.CreateNoWindow = true;
                    app.StartInfo.RedirectStandardOutput = true;
                    app.StartInfo.RedirectStandardError = true;
                    app.Start();
                    var error = app.StandardError.ReadToEndAsync();
                    result.StdOut = app.StandardOutput.ReadToEnd() + error.Result;
                    app.WaitForExit();
                    result.Success = app.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                result.StdOut = program + " " + arguments + ": " + ex.Message;
            }
            if (!result.Success)
            {
                LogWriter.LogEntry(program + " " + arguments + " failed: " + result.StdOut);
            }
            return result;
        }
    }
}
