using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;

namespace IxvaRo.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// These files land outside Machine.Root, so each test removes them itself.
        /// </summary>
        private const string Downloads = "/MivarixPrint/MivarixDownloads/";

        /// <summary>
        /// A program that notes its own name in the file "ran" of the folder it is started in.
        /// </summary>
        private static byte[] Installer(Machine machine)
        {
            // Compiled into Root, which Machine.Dispose removes. The installer writes "ran" in its
            // own working folder, and Ran reads it from the test's, Root/work.
            string path = Path.Combine(machine.Root, "installer.exe");
            CompilerParameters options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = path };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "class Installer { static void Main() { System.IO.File.AppendAllText(\"ran\", System.AppDomain.CurrentDomain.FriendlyName + \"\\n\"); } }");
            Assert.Empty(results.Errors);
            return File.ReadAllBytes(path);
        }

        private static DownloadInstall Window()
        {
            // Null once the window has closed; more than one open window throws.
            return Application.OpenForms.OfType<DownloadInstall>().SingleOrDefault();
        }

        private static string Ran()
        {
            return File.Exists("ran") ? File.ReadAllText("ran") : "";
        }

        [Fact]
        public void InstallersAndNameUpdatesAreDownloadedAndStarted()
        {
            using (Machine machine = new Machine(driveC: true))
            using (DownloadServer server = new DownloadServer())
            using (Dialogs dialogs = new Dialogs())
            {
                byte[] installer = Installer(machine);
                server.Files["frazsys.exe"] = installer;
                // Served under the _old name, but the wait below looks for
                // Install_Mivarix_Client.exe, the name it is saved and started under.
                server.Files["MivarixClient/Install_Mivarix_Client_old.exe"] = installer;
                server.Files["fz123.exe"] = installer;
                Statics.DownloadServer = server.Address;
                Manager manager = Toolbar.Open();
                try
                {
                    Toolbar.Item<ToolStripMenuItem>(manager, "new_System").PerformClick();
                    // Both conditions are needed: a click while the window is still open meets the
                    // busy notice, not a new download.
                    dialogs.WaitFor(() => Ran().Contains("frazsys.exe") && Window() == null);
                    Assert.Equal(installer, File.ReadAllBytes(Downloads + "frazsys.exe"));

                    Toolbar.Item<ToolStripMenuItem>(manager, "mivarix_client").PerformClick();
                    dialogs.WaitFor(() => Ran().Contains("Install_Mivarix_Client.exe") && Window() == null);

                    Toolbar.Item<ToolStripMenuItem>(manager, "name_update").PerformClick();
                    DownloadInstall window = Window();
                    Private.Get<NumericUpDown>(window, "name_update_field").Value = 123;
                    Private.Click(window, "restart_or_start_Click");
                    dialogs.WaitFor(() => Ran().Contains("fz123.exe") && Window() == null);
                    Assert.False(dialogs.Saw("Notice..."));
                }
                finally
                {
                    Machine.Shell("rm", "-f", Downloads + "frazsys.exe", Downloads + "Install_Mivarix_Client.exe", Downloads + "fz123.exe");
                    Toolbar.Close(manager);
                }
            }
        }

        [Fact]
        public void MissingFileBusyWindowAndCancelledDownloadAreReported()
        {
            using (new Machine(driveC: true))
            using (DownloadServer server = new DownloadServer())
            using (Dialogs dialogs = new Dialogs())
            {
                // At a kilobyte every 100 ms, 400 KB takes about 40 s, so the download is still
                // running when Cancel is clicked.
                server.Files["update.exe"] = new byte[400 * 1024];
                server.Slow = "update.exe";
                Statics.DownloadServer = server.Address;
                Manager manager = Toolbar.Open();
                try
                {
                    // The server has no updatesql.exe and answers 404. The window stays open, so
                    // the next menu click meets the busy notice.
                    Toolbar.Item<ToolStripMenuItem>(manager, "update_SQL").PerformClick();
                    dialogs.WaitFor(() => dialogs.Saw("An error occured while trying to download file."));
                    Toolbar.Item<ToolStripMenuItem>(manager, "new_System").PerformClick();
                    Assert.True(dialogs.Saw("You are currently downloading a file: updatesql.exe."));
                    Private.Click(Window(), "exit_Click");

                    Toolbar.Item<ToolStripMenuItem>(manager, "update_TPS").PerformClick();
                    DownloadInstall window = Window();
                    // Cancel only counts once some bytes have arrived.
                    dialogs.WaitFor(() => Private.Get<ProgressBar>(window, "download_progressbar").Value > 0);
                    Private.Click(window, "cancel_Click");
                    dialogs.WaitFor(() => dialogs.Saw("Really now? Click the Restart button to attempt the download again."));
                    Private.Click(window, "exit_Click");
                }
                finally
                {
                    Machine.Shell("rm", "-f", Downloads + "update.exe", Downloads + "updatesql.exe");
                    Toolbar.Close(manager);
                }
            }
        }
    }
}
