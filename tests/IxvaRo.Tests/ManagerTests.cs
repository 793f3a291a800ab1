using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxvaRo.Tests
{
    public class ManagerTests
    {
        private static void Click(Manager manager, string item)
        {
            Toolbar.Item<ToolStripMenuItem>(manager, item).PerformClick();
        }

        /// <summary>
        /// Copies sleep under the given name so the program sees a live process called "postgres"
        /// or "pg_ctl"; the argument 600 keeps it running long past any wait in these tests.
        /// </summary>
        private static Process FakeProcess(Machine machine, string name)
        {
            string program = Path.Combine(machine.Root, name);
            File.Copy("/bin/sleep", program, true);
            // Marks the copy executable before it is started.
            Machine.Shell("chmod", "+x", program);
            return Process.Start(program, "600");
        }

        [Fact]
        public void SessionWatchStartsAStoppedServiceAndEndsTheSessionWhenItIsGone()
        {
            using (Machine machine = new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                Manager manager = Toolbar.Open();
                try
                {
                    manager.Show();
                    // A service file holding "Stopped" stands for a stopped service; the next tick
                    // must start it again rather than end the session.
                    File.WriteAllText(machine.ServiceFile("ixvaro"), "Stopped");
                    Toolbar.Tick(manager);
                    Assert.Equal("Running", machine.Service("ixvaro"));
                    Assert.False(Statics.Disconnecting);

                    // With the service file gone the service no longer exists, which is what ends
                    // the session.
                    File.Delete(machine.ServiceFile("ixvaro"));
                    Toolbar.Tick(manager);
                    Assert.True(Statics.Disconnecting);
                    Assert.True(manager.IsDisposed);
                }
                finally
                {
                    // Runs even when an assertion fails, so a later test does not start with this
                    // form or session state still open.
                    Toolbar.Close(manager);
                    Toolbar.AfterExit();
                }
            }
        }

        [Fact]
        public void SessionWatchEndsTheSessionOnTheFifthInvalidAttempt()
        {
            string log = Statics.ProgramPath + "/mslogon.log";
            using (new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                Manager manager = Toolbar.Open();
                try
                {
                    manager.Show();
                    // Four copies of the two-line block give four invalid attempts, one short of
                    // the limit; the other lines between them must not count.
                    File.WriteAllText(log, string.Concat(Enumerable.Repeat("Invalid attempt from 10.0.0.9\nConnection received\n", 4)));
                    Toolbar.Tick(manager);
                    Assert.False(Statics.Disconnecting);

                    // The fifth invalid line crosses the limit, and the program deletes the log as
                    // it ends the session.
                    File.AppendAllText(log, "Invalid attempt from 10.0.0.9\n");
                    Toolbar.Tick(manager);
                    Assert.True(Statics.Disconnecting);
                    Assert.False(File.Exists(log));
                }
                finally
                {
                    // Removes the log when an assertion fails before the program has deleted it.
                    File.Delete(log);
                    Toolbar.Close(manager);
                    Toolbar.AfterExit();
                }
            }
        }

        [Fact]
        public void SqlToolsAreEnabledOnlyWhileThePostgresServiceExists()
        {
            using (Machine machine = new Machine())
            {
                Manager manager = Toolbar.Open();
                Assert.True(Toolbar.Item<ToolStripMenuItem>(manager, "sql_tools").Enabled);
                File.Delete(machine.ServiceFile("pgsql-8.3"));
                Toolbar.Tick(manager);
                Assert.False(Toolbar.Item<ToolStripMenuItem>(manager, "sql_tools").Enabled);
                Assert.False(Toolbar.Item<ToolStripMenuItem>(manager, "restart_postgres_menu").Enabled);
                Toolbar.Close(manager);
            }
        }

        [Fact]
        public void DisconnectAsksAndOnlyYesStopsWinvncAndEndsTheSession()
        {
            using (new Machine())
            using (HelpDesk desk = new HelpDesk(5500))
            using (Dialogs dialogs = new Dialogs())
            {
                // The help desk listener must first get the RFB version greeting, so the later
                // pgrep shows the connection was really stopped.
                VNCConnection.StartServer("127.0.0.1:5500");
                Assert.Equal("RFB 003.008", desk.Received);
                Manager manager = Toolbar.Open();
                try
                {
                    manager.Show();
                    // Only the Disconnect prompt is refused; any other dialog is just
                    // acknowledged.
                    dialogs.Answer = form => form is Disconnect ? DialogResult.No : DialogResult.OK;
                    manager.Close();
                    Assert.True(dialogs.Saw("Disconnect...: Disconnect"));
                    Assert.True(manager.Visible);
                    Assert.False(Statics.Disconnecting);

                    dialogs.Answer = form => DialogResult.Yes;
                    // Goes through close_Click rather than Close, so both ways of leaving are
                    // covered.
                    Private.Click(manager, "close_Click");
                    Assert.True(Statics.Disconnecting);
                    Assert.True(manager.IsDisposed);
                    // Empty pgrep output means no "winvnc.exe -connect" process is left.
                    Assert.Equal("", Machine.Shell("pgrep", "-f", "winvnc.exe -connect"));
                }
                finally
                {
                    Toolbar.Close(manager);
                    Toolbar.AfterExit();
                }
            }
        }

        [Fact]
        public void MinimizeAndRestoreFromTheTrayMenu()
        {
            using (new Machine())
            {
                Manager manager = Toolbar.Open();
                Private.Click(manager, "minimize_Click");
                Assert.Equal(FormWindowState.Minimized, manager.WindowState);
                Click(manager, "maximizeToolStripMenuItem");
                Assert.Equal(FormWindowState.Normal, manager.WindowState);
                Toolbar.Close(manager);
            }
        }

        [Fact]
        public void ClearQueuesAndZombieHunterEmptyTheSpoolWithTheSpoolerStopped()
        {
            using (Machine machine = new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                string spool = Path.Combine(machine.SystemRoot, "System32", "spool", "PRINTERS");
                Manager manager = Toolbar.Open();
                manager.Show();
                File.WriteAllText(Path.Combine(spool, "00012.SPL"), "job");
                // A directory in the spool must be removed too, since the spool has to end up with
                // no entries at all.
                Directory.CreateDirectory(Path.Combine(spool, "stuck"));
                Click(manager, "clear_queues");
                dialogs.WaitFor(() => dialogs.Saw("Printer queue has been cleared."));
                Assert.Empty(Directory.GetFileSystemEntries(spool));
                // Stop has to come before start, and both as separate cmd calls.
                Assert.Contains("cmd /c net stop Spooler\ncmd /c net start Spooler\n", machine.Commands);
                Assert.Equal("Running", machine.Service("Spooler"));
                // Waits for the item to be enabled again so the next click does not run into work
                // still in progress.
                dialogs.WaitFor(() => Toolbar.Item<ToolStripMenuItem>(manager, "clear_queues").Enabled);

                File.WriteAllText(Path.Combine(spool, "00013.SPL"), "job");
                Click(manager, "zombie");
                // The zombie hunter's final command; once it appears the spool and service can be
                // checked.
                dialogs.WaitFor(() => machine.Commands.Contains("cmd /c START SHELL:::{26EE0668-A00A-44D7-9371-BEB064C98683}"));
                Assert.True(dialogs.Saw("This will take a moment."));
                Assert.Empty(Directory.GetFileSystemEntries(spool));
                Assert.Equal("Running", machine.Service("Spooler"));
                dialogs.WaitFor(() => Toolbar.Item<ToolStripMenuItem>(manager, "zombie").Enabled);

                // Without cmd.exe the spooler never stops: after the wait the queue stays.
                File.Delete(Path.Combine(machine.SystemRoot, "System32", "cmd.exe"));
                File.WriteAllText(Path.Combine(spool, "00014.SPL"), "job");
                Click(manager, "clear_queues");
                dialogs.WaitFor(() => dialogs.Saw("There was a problem trying to clear items from the print queue."));
                // The job stays because the spooler was never stopped, and the service stays
                // "Running" for the same reason.
                Assert.True(File.Exists(Path.Combine(spool, "00014.SPL")));
                Assert.Equal("Running", machine.Service("Spooler"));
                dialogs.WaitFor(() => Toolbar.Item<ToolStripMenuItem>(manager, "clear_queues").Enabled);
                Toolbar.Close(manager);
            }
        }

        [Fact]
        public void PostgresIsRestartedOnlyWhenStoppedAndStoppedByKillingItsProcesses()
        {
            using (Machine machine = new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                // Under Mono the program checks and deletes this as one literal name.
                string pid = "C:\\MivarixPostgreSQL\\data\\postmaster.pid";
                // The pid file has to exist so the restart can be seen deleting it.
                Machine.Shell("touch", pid);
                Process postgres = FakeProcess(machine, "postgres");
                Manager manager = Toolbar.Open();
                manager.Show();
                ToolStripMenuItem restart = Toolbar.Item<ToolStripMenuItem>(manager, "restart_postgres_menu");

                restart.PerformClick();
                dialogs.WaitFor(() => dialogs.Saw("Attempting to restart the Postgres service!") && restart.Enabled);
                Assert.False(File.Exists(pid));
                // The restart kills the stray postgres process before it starts the service.
                Assert.True(postgres.WaitForExit(5000));
                Assert.Equal("Running", machine.Service("pgsql-8.3"));

                // Postgres is running now, so a second restart is refused with a message.
                restart.PerformClick();
                dialogs.WaitFor(() => dialogs.Saw("This is not the function you are looking for.") && restart.Enabled);

                postgres = FakeProcess(machine, "postgres");
                Process pgCtl = FakeProcess(machine, "pg_ctl");
                dialogs.Answer = form => DialogResult.No;
                Click(manager, "stop_postgres_menu");
                // Answering No must leave the processes alone.
                Assert.False(postgres.HasExited);
                dialogs.Answer = form => DialogResult.Yes;
                Click(manager, "stop_postgres_menu");
                Assert.True(postgres.WaitForExit(5000));
                // Stopping kills both the postgres and pg_ctl processes.
                Assert.True(pgCtl.WaitForExit(5000));
                Toolbar.Close(manager);
            }
        }

        [Fact]
        public void PostgresToolkitStartsFromTheInstallFolderOrIsReportedMissing()
        {
            using (Machine machine = new Machine(driveC: true))
            using (Dialogs dialogs = new Dialogs())
            {
                Manager manager = Toolbar.Open();
                try
                {
                    // No InstallDir.ini.
                    Click(manager, "postgres_toolkit_menu");
                    Assert.True(dialogs.Saw("Unable to find the Mivarix PostGreSQL toolkit."));

                    // An install folder without the toolkit.
                    dialogs.Seen.Clear();
                    string toolkit = Path.Combine(machine.Root, "Mivarix");
                    Directory.CreateDirectory(toolkit);
                    machine.DriveC(toolkit);
                    Click(manager, "postgres_toolkit_menu");
                    Assert.True(dialogs.Saw("Unable to find the Mivarix PostGreSQL toolkit."));

                    string program = Path.Combine(toolkit, "MivarixPostGresToolKit.exe");
                    // The script touches "started" in its working directory, so the file showing
                    // up in the toolkit folder also proves the toolkit was started from there.
                    File.WriteAllText(program, "#!/bin/sh\ntouch started\n");
                    Machine.Shell("chmod", "+x", program);
                    Click(manager, "postgres_toolkit_menu");
                    dialogs.WaitFor(() => File.Exists(Path.Combine(toolkit, "started")));
                }
                finally
                {
                    Toolbar.Close(manager);
                }
            }
        }

        [Fact]
        public void CommandPromptAndControlPanelItemsStartWithTheirArguments()
        {
            using (Machine machine = new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                Manager manager = Toolbar.Open();
                Click(manager, "cmd");
                Click(manager, "control_panel");
                Click(manager, "credential_manager");
                Click(manager, "network_and_sharing");
                // Four commands ending in newlines split into five pieces, for example
                // "a\nb\nc\nd\n" gives 5.
                dialogs.WaitFor(() => machine.Commands.Split('\n').Length > 4);
                // Sorted so the check does not depend on which process starts first; "cmd " and
                // "control " have a trailing space because they have no arguments.
                Assert.Equal(new[] { "cmd ", "control ", "control /name Microsoft.CredentialManager", "control /name Microsoft.NetworkAndSharingCenter" },
                    machine.Commands.Split('\n').Where(line => line.Length > 0).OrderBy(line => line).ToArray());
                Toolbar.Close(manager);
            }
        }

        [Fact]
        public void InfoShowsTheProgramsVersion()
        {
            using (new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                Manager manager = Toolbar.Open();
                Click(manager, "info");
                Assert.True(dialogs.Saw("Help Desk Tools Version: " + typeof(Manager).Assembly.GetName().Version));
                Toolbar.Close(manager);
            }
        }

        [Fact]
        public void NetworkingListsTheAdaptersOnceAndSpeedTestIsNotThereYet()
        {
            using (new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                Manager manager = Toolbar.Open();
                Click(manager, "networking_information");
                // Single fails if the first click opened more than one window.
                Networking networking = Application.OpenForms.OfType<Networking>().Single();
                string text = Private.Get<TextBox>(networking, "networking_textbox").Text;
                Assert.Contains("lo (", text);
                Assert.Contains("127.0.0.1", text);

                Click(manager, "networking_information");
                // A second click must not open another window while one is already open.
                Assert.True(dialogs.Saw("You are already doing that."));
                Click(manager, "lan_speed_test_menu");
                Assert.True(dialogs.Saw("Soon!"));
                networking.Close();
                Toolbar.Close(manager);
            }
        }

        [Fact]
        public void PenToolShowsTheScreenshotToDrawOnAndEscapeClosesIt()
        {
            using (new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                Color drawn = Color.Empty;
                // Runs while DrawTool is shown: it drags from (10,10) to (100,100), then reads
                // (55,55), which lies on that diagonal.
                dialogs.Answer = form =>
                {
                    DrawTool tool = (DrawTool)form;
                    Private.Call(tool, "pictureBox1_MouseDown", tool, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                    Private.Call(tool, "pictureBox1_MouseMove", tool, new MouseEventArgs(MouseButtons.Left, 0, 100, 100, 0));
                    drawn = ((Bitmap)tool.pictureBox1.Image).GetPixel(55, 55);
                    Private.Call(tool, "DrawTool_KeyDown", tool, new KeyEventArgs(Keys.Escape));
                    // Escape has already closed the tool, so no result is needed.
                    return DialogResult.None;
                };
                Manager manager = Toolbar.Open();
                Click(manager, "pen_tool");

                Assert.True(File.Exists(Statics.ProgramPath + "/Temp/fullscreen.bmp"));
                Assert.Equal(Color.Red.ToArgb(), drawn.ToArgb());
                Toolbar.Close(manager);
                // Removes the screenshot folder the pen tool created.
                Directory.Delete(Statics.ProgramPath + "/Temp", true);
            }
        }

        [Fact]
        public void TypingISeeYouWithinFiveSecondsAKeyOpensFun()
        {
            using (new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                Manager manager = Toolbar.Open();
                // The X breaks the sequence, so these keys must not open Fun.
                foreach (Keys key in new[] { Keys.I, Keys.S, Keys.E, Keys.X, Keys.E, Keys.Y, Keys.O, Keys.U })
                {
                    Private.Call(manager, "boo_ya_keyup", manager, new KeyEventArgs(key));
                }
                Assert.False(dialogs.Saw("Fun"));

                foreach (Keys key in new[] { Keys.I, Keys.S, Keys.E, Keys.E, Keys.Y, Keys.O, Keys.U })
                {
                    Private.Call(manager, "boo_ya_keyup", manager, new KeyEventArgs(key));
                }
                Assert.True(dialogs.Saw("Gotcha!: Fun"));
                Toolbar.Close(manager);
            }
        }
    }
}
