using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxvaRo.Tests
{
    public class FilePermissionsTests
    {
        /// <summary>
        /// An install folder with files of the kinds fast mode handles, a data folder and a
        /// photo folder that fast mode skips.
        /// </summary>
        private static string Install(Machine machine)
        {
            string install = Path.Combine(machine.Root, "Mivarix30");
            Directory.CreateDirectory(Path.Combine(install, "data"));
            Directory.CreateDirectory(Path.Combine(install, "photos"));
            File.WriteAllText(Path.Combine(install, "mivarix.exe"), "");
            File.WriteAllText(Path.Combine(install, "data", "customers.tps"), "");
            File.WriteAllText(Path.Combine(install, "photos", "front.jpg"), "");
            return install;
        }

        /// <summary>
        /// The Process button must be enabled again after every run, whether it passed or failed.
        /// </summary>
        private static void Process(FilePermissions window, Dialogs dialogs, string message)
        {
            Private.Click(window, "process_Click");
            dialogs.WaitFor(() => dialogs.Saw(message));
            Assert.True(Private.Get<Button>(window, "process").Enabled);
        }

        [Fact]
        public void FastResetTakesThePathFromInstallDirIniAndSkipsPhotos()
        {
            using (Machine machine = new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                string install = Install(machine);
                // Writes InstallDir.ini naming the install folder. The window reads it when
                // opened, as the next assertion checks.
                machine.DriveC(install);
                using (FilePermissions window = new FilePermissions())
                {
                    window.Show();
                    Assert.Equal(install, Private.Get<TextBox>(window, "mivarix_path_box").Text);
                    Process(window, dialogs, "File permissions reset!");

                    Assert.Equal(100, Private.Get<ProgressBar>(window, "progressBar1").Value);
                    string output = Private.Get<TextBox>(window, "output_textbox").Text;
                    Assert.Contains("processed file: " + install + "/mivarix.exe", output);
                    Assert.Contains("Processing ownership on directory: " + install + "/data", output);
                    Assert.DoesNotContain(install + "/photos", output);
                    // Fast mode sets the owner without /T, so subfolders are not recursed.
                    Assert.Contains("icacls " + install + " /setowner Administrators /C\n", machine.Commands);

                    // icacls refuses the folder itself: the run ends with errors.
                    string icacls = Path.Combine(machine.SystemRoot, "System32", "icacls.exe");
                    File.Move(icacls, icacls + ".real");
                    File.WriteAllText(icacls, "#!/bin/bash\n[ \"$1\" = '" + install + "' ] && exit 5\nexec '" + icacls + ".real' \"$@\"\n");
                    Machine.Shell("chmod", "+x", icacls);
                    Process(window, dialogs, "File permissions but with errors. See log file for details.");
                }
            }
        }

        [Fact]
        public void FullResetRecursesAndReportsAFailedStep()
        {
            using (Machine machine = new Machine())
            using (Dialogs dialogs = new Dialogs())
            using (FilePermissions window = new FilePermissions())
            {
                string install = Install(machine);
                window.Show();
                Private.Get<TextBox>(window, "mivarix_path_box").Text = install;
                Private.Get<CheckBox>(window, "skip_checkbox").Checked = false;
                // Without the C: links, C:\MivarixPrint is a new empty folder, so C:\MivarixPrint\* matches nothing.
                Process(window, dialogs, "File permissions but with errors. See log file for details.");

                // With skip unchecked, each tool gets its recursive switch: /T, or /S /D for
                // attrib.
                Assert.Contains("icacls " + install + " /setowner Administrators /T /C\n", machine.Commands);
                Assert.Contains("icacls " + install + " /grant Everyone:F /T /C\n", machine.Commands);
                Assert.Contains("attrib -R -S -H " + install + " /S /D\n", machine.Commands);
                Assert.Contains("icacls C:\\MivarixPrint\\* /setowner Administrators /C\n", machine.Commands);

                // Once the failing step passes, the next run in the same window ends clean.
                Machine.Shell("touch", "C:\\MivarixPrint/InstallDir.ini");
                Process(window, dialogs, "File permissions reset!");
            }
        }

        [Fact]
        public void ProcessRefusesAnEmptyOrMissingPath()
        {
            using (Machine machine = new Machine())
            using (Dialogs dialogs = new Dialogs())
            using (FilePermissions window = new FilePermissions())
            {
                window.Show();
                TextBox path = Private.Get<TextBox>(window, "mivarix_path_box");
                path.Text = "";
                Process(window, dialogs, "Please enter a path to process.");
                path.Text = machine.Root + "/Mivarix99";
                Process(window, dialogs, "Entered path does not exist.");
                // Neither refusal may run a tool, so the command log stays empty.
                Assert.Equal("", machine.Commands);
            }
        }

        [Fact]
        public void IcaclsRunsTheToolsWithTheirArgumentsAndReportsFailures()
        {
            using (Machine machine = new Machine())
            {
                string folder = Path.Combine(machine.Root, "Mivarix30");
                Directory.CreateDirectory(folder);
                ICACLS icacls = new ICACLS();

                UpdateFileSettingsReturn owner = icacls.SetOwner(folder, SystemUser.Administrators, true);
                Assert.True(owner.Success);
                Assert.Contains("processed file: " + folder, owner.StdOut);
                // No .exe is in the folder, so the wildcard fails. These arguments give /grant:r
                // without /T.
                UpdateFileSettingsReturn access = icacls.SetAccess(folder + "\\*.exe", SystemUser.Everyone, false, true);
                Assert.False(access.Success);
                Assert.Contains("The system cannot find the file specified.", access.StdOut);
                Assert.True(icacls.SetAttributes(folder, false).Success);
                Assert.Equal("icacls " + folder + " /setowner Administrators /T /C\n"
                    + "icacls " + folder + "\\*.exe /grant:r Everyone:F /C\n"
                    + "attrib -R -S -H " + folder + "\n", machine.Commands);

                // Root holds no icacls.exe, so the tool cannot start, and the failure names the
                // missing program.
                Statics.CMDPath = machine.Root;
                UpdateFileSettingsReturn missing = icacls.SetOwner(folder, SystemUser.Administrators, false);
                Assert.False(missing.Success);
                Assert.Contains("icacls.exe", missing.StdOut);
            }
        }
    }
}
