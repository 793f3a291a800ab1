/*
 * Runs a borderless, always-on-top toolbar for a help desk session, with menus that launch
 * installers, system panels, printer and Postgres tools, and a tray icon. The constructor wires
 * three BackgroundWorkers and a shared one-shot timer, then places the bar at the top centre of
 * the primary screen. Every two seconds the timer handler does three things on the UI thread: it
 * checks the ixvaro service, counts failed logon lines in mslogon.log, and refreshes which SQL
 * menu items are enabled. Every disconnect path, whether from a button, the tray, a failed-logon
 * count or a missing service, ends in Hide, setting Statics.Disconnecting, and
 * CleanUp.Master(true). That flag is the shared state that stops the timer from re-arming.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;

namespace IxvaRo {
    // ReSharper disable once InconsistentNaming
    public partial class Manager : Form {

        #region Variables

        /// <summary>
        /// Kept so Disconnect_HelpDesk can close the download window if it is open, and so
        /// download_click can reuse it until it is disposed.
        /// </summary>
        private DownloadInstall downloadInstallWindow;
        /// <summary>
        /// Static, so the timer and the handlers attached to it are shared by every Manager and
        /// outlive any single instance. The interval is 2000 ms; it fires once, and each check
        /// starts it again when done, so a busy UI thread does not pile up checks.
        /// </summary>
        private static System.Timers.Timer logCheckTimer = new System.Timers.Timer(2000) { AutoReset = false };

        /// <summary>
        /// Kept for the same reason as the download window: it is reused while alive and closed on
        /// disconnect.
        /// </summary>
        private FilePermissions filePermissionsWindow;
        /// <summary>
        /// Set only by Manager_Closing on shutdown or Application.Exit. Once it is set,
        /// Disconnect_HelpDesk exits at once instead of asking for confirmation.
        /// </summary>
        private static bool sessionEnding = false;

        /// <summary>
        /// Times the gap between keys in the hidden key sequence handled by boo_ya_keyup.
        /// </summary>
        private Stopwatch stop_watch = new Stopwatch();

        /// <summary>
        /// The networking window, reused while alive and closed on disconnect.
        /// </summary>
        private Networking networkingForm;

        /// <summary>
        /// Win32 message and hit-test codes used by WndProc to make the borderless form draggable.
        /// </summary>
        private const int WM_NCHITTEST = 0x0084;
        private const int HT_CLIENT = 0x0001;
        private const int HT_CAPTION = 0x0002;
        private const int WM_NCLBUTTONDBLCLK = 0x00A3;
        #endregion

        #region Initialization
        /// <summary>
        /// The bar is centred on the primary working area at its top edge. For example, with Left
        /// 0, Right 1920 and a form 456 wide, x = 960 − 228 = 732.
        /// </summary>
        public Manager() {
            InitializeComponent();
            Zombie_Worker.DoWork += Zombie_Start;
            Zombie_Worker.RunWorkerCompleted += Zombie_Complete;

            Clear_Queue_Worker.DoWork += Clear_Queue_Start;
            Clear_Queue_Worker.RunWorkerCompleted += Clear_Queue_Complete;

            Restart_Postgres_Worker.DoWork += Restart_Postgres_Start;
            Restart_Postgres_Worker.RunWorkerCompleted += Restart_Postgres_Complete;

            // If no desk number is known, the label shows the address instead, so it always shows
            // one of the two.
            if (string.IsNullOrEmpty(Statics.DeskNumber)) {
                desklabel.Text = "IP: " + Statics.Address;
            }
            else {
                desklabel.Text = "Desk: " + Statics.DeskNumber;
            }
            //Get the Screen Size!
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            //Set the Form Position
            Location = new Point((workingArea.Left + workingArea.Right) / 2 - Width / 2, workingArea.Top);


            // Each constructed Manager adds its own handler to the static timer before enabling
            // it. The first check runs about two seconds after construction.
            logCheckTimer.Elapsed += Log_Check_Timer_Function;
            logCheckTimer.Enabled = true;

            FormClosing += Manager_Closing;
            SQL_Checker();
            KeyUp += boo_ya_keyup;
        }
        #endregion

        #region 2 Second Timer Functions
        //Runs the Log Checker on Load and each time the thread ends
        private void Log_Check_Timer_Function(object sender, ElapsedEventArgs e) {
            // Elapsed is raised on a thread-pool thread. Invoke reruns this whole method on the UI
            // thread and blocks until it finishes, so the Hide calls and menu changes below happen
            // on the owning thread.
            if (InvokeRequired) {
                Invoke(new Action(() => { Log_Check_Timer_Function(sender, e); }));
                return;
            }

            //Check if IxvaRo windows service has been stopped!
            //If it has, and we're not currently disconnecting, start the service.
            //If we're currently disconnecting, then exit the program.
            if (ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "ixvaro") == null) {
                // The service is missing entirely, so the session is torn down. The Disconnecting
                // flag makes this run once, even though later ticks would find the same state.
                if (!Statics.Disconnecting) {
                    Hide();
                    Statics.Disconnecting = true;
                    CleanUp.Master(true);
                }
            }
            else {
                // The service exists. If it is Stopped and no disconnect is under way, it is
                // started again. Any failure here, such as a lack of rights, is swallowed and
                // retried on the next tick.
                try {
                    ServiceController mivarix_service = new ServiceController("ixvaro");
                    if (mivarix_service.Status.Equals(ServiceControllerStatus.Stopped) && !Statics.Disconnecting) {
                        mivarix_service.Start();
                        mivarix_service.Refresh();
                    }
                }
                catch {
                }
            }

            //Check if the helpdesk log file exists
            //If it does, let's read all the contents of that file.
            if (File.Exists(Statics.ProgramPath + "\\mslogon.log")) {
                // Lines are counted, not distinct events. With four "Invalid attempt" lines the
                // bar keeps running, and with a fifth the next tick disconnects. The count starts
                // again only when the log is removed in Manager_Closing. A read error is swallowed
                // and the file is read again on the next tick.
                try {
                    //Read it!
                    string[] log = File.ReadAllLines(Statics.ProgramPath + "\\mslogon.log");

                    //Create a list to store information we're looking for.
                    List<string> attempts_disconnect = new List<string>();

                    //Loop through the log file we just read.
                    foreach (string line in log) {
                        //Check if invalid attempt is in the line.
                        //If it is, then the helpdesk window had been connected to and disconnected.
                        //We want to be smart, so let's add that invalid attempt to our newly created list.
                        if (line.Contains("Invalid attempt"))
                            attempts_disconnect.Add(line);
                    }

                    //If we found that the help desk window had been connected to and disconnected
                    //5 or more times, then kill it dead.
                    if (attempts_disconnect.Count >= 5) {
                        // Uses the same teardown sequence as a confirmed manual disconnect, but
                        // without asking.
                        Hide();
                        Statics.Disconnecting = true;
                        CleanUp.Master(true);
                    }
                }
                catch {
                }
            }

            //Start the timer! So it'll do all this over again in 2 seconds!
            if (!Statics.Disconnecting) { logCheckTimer.Enabled = true; }
            else { Hide(); }

            // Called on every tick, so the SQL menu follows the Postgres service being installed
            // or removed while the bar is open.
            SQL_Checker();
        }

        /// <summary>
        /// Marshals to the UI thread when called from the timer path, since it changes menu items.
        /// </summary>
        private void SQL_Checker() {
            if (InvokeRequired) {
                Invoke(new Action(() => { SQL_Checker(); }));
                return;
            }

            // All four SQL menu items are enabled or disabled together, based only on whether a
            // service with this name exists, not on whether it is running.
            if (ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "pgsql-8.3") == null) {
                restart_postgres_menu.Enabled = false;
                stop_postgres_menu.Enabled = false;
                postgres_toolkit_menu.Enabled = false;
                sql_tools.Enabled = false;
            }
            else {
                restart_postgres_menu.Enabled = true;
                stop_postgres_menu.Enabled = true;
                postgres_toolkit_menu.Enabled = true;
                sql_tools.Enabled = true;
            }
        }
        #endregion

        #region Handlers and Designer Options

        #region Maximize and Minimize
        /// <summary>
        /// Tray double-click and the tray's Maximize item do the same thing: restore the bar to
        /// normal size in the taskbar.
        /// </summary>
        private void TrayManager_DoubleClick(object sender, EventArgs e) {
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
        }

        private void maximizeToolStripMenuItem_Click(object sender, EventArgs e) {
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
        }

        private void minimize_Click(object sender, EventArgs e) {
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = true;
        }

        /// <summary>
        /// Reporting every hit test on the form's own surface as the caption lets a drag anywhere
        /// on the bar move it. Child controls such as the buttons and the menu get their own hit
        /// tests and still take clicks.
        /// </summary>
        protected override void WndProc(ref Message m) {
            // A double-click on the caption would normally maximize or restore the window. Because
            // the whole bar counts as caption, that message is answered here and never reaches the
            // default handler.
            if (m.Msg == WM_NCLBUTTONDBLCLK) {
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);

            // The default handler runs first, and only its result is replaced.
            if (m.Msg == WM_NCHITTEST)
                m.Result = (IntPtr)HT_CAPTION;
        }
        #endregion

        #region Disconnect Stuff
        /// <summary>
        /// Shared by the Disconnect button, the X button, the tray item and any user close of the
        /// form.
        /// </summary>
        private void Disconnect_HelpDesk() {
            // During a shutdown or an exit that is already under way, no prompt is shown.
            // Application.Exit raises FormClosing with ApplicationExitCall, which Manager_Closing
            // lets through, so this cannot loop.
            if (sessionEnding) {
                Application.Exit();
                return;
            }

            // The teardown runs only when the Disconnect dialog returns Yes. Any other result
            // leaves the session running.
            var dc = new Disconnect();
            if (dc.ShowDialog() == DialogResult.Yes) {
                if (downloadInstallWindow != null) {
                    downloadInstallWindow.Close();
                }

                if (filePermissionsWindow != null) {
                    filePermissionsWindow.Close();
                }

                if (networkingForm != null) {
                    networkingForm.Close();
                }

                // The child windows are closed before the form hides and the teardown starts.
                Hide();
                Statics.Disconnecting = true;
                CleanUp.Master(true);
            }
        }

        private void disconnect_Click(object sender, EventArgs e) {
            Disconnect_HelpDesk();
        }

        private void close_Click(object sender, EventArgs e) {
            Disconnect_HelpDesk();
        }

        private void disconnectHelpDeskToolStripMenuItem_Click(object sender, EventArgs e) {
            Disconnect_HelpDesk();
        }

        /// <summary>
        /// Decides whether the form may close at all.
        /// </summary>
        private void Manager_Closing(object sender, FormClosingEventArgs e) {
            // A Windows shutdown or Application.Exit lets the close proceed. It also deletes the
            // log whose "Invalid attempt" lines the timer counts.
            if (e.CloseReason == CloseReason.WindowsShutDown || e.CloseReason == CloseReason.ApplicationExitCall) {
                sessionEnding = true;
                DeleteFile.Target(Statics.ProgramPath + "\\mslogon.log");
            }
            else {
                // Every other close reason is cancelled and routed to the confirmation prompt, so
                // the bar only goes away through a confirmed disconnect.
                e.Cancel = true;
                Disconnect_HelpDesk();
            }
        }
        #endregion

        #region Printer
        // ReSharper disable once UnusedParameter.Local
        private void printers_Click(object sender, EventArgs e) {
            // Opening the Printers menu re-enables an item whose worker is idle. This is how an
            // item recovers after its click was refused as busy and left it disabled.
            if (!Zombie_Worker.IsBusy) { zombie.Enabled = true; }
            if (!Clear_Queue_Worker.IsBusy) { clear_queues.Enabled = true; }
        }
        #endregion

        #region ICACLS Permissions
        // ReSharper disable once IdentifierTypo
        private void cacls_Click(object sender, EventArgs e) {
            // Only one FilePermissions window may be open. A closed window is disposed, so a new
            // one is created in its place.
            if (Application.OpenForms.OfType<FilePermissions>().Count() < 1) {
                if (filePermissionsWindow == null || filePermissionsWindow.IsDisposed) {
                    filePermissionsWindow = new FilePermissions();
                }

                filePermissionsWindow.Show();
            }
            else {
                MessageBox.Show("You are already doing that.", "Information...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Run Command Prompt
        private void cmd_Click(object sender, EventArgs e) {
            try {
                // The using block disposes only the Process object; the command prompt it started
                // keeps running.
                using (Process.Start("cmd")) { }
            }
            catch {
                MessageBox.Show("Error trying to open Command Prompt.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region PenTool
        // ReSharper disable once InconsistentNaming
        private void info_Click(object sender, EventArgs e) {
            MessageBox.Show("Mivarix Computing Inc." + Environment.NewLine + "Help Desk Tools Version: " + Convert.ToString(Statics.CurrentFileVersion), "About...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Takes a screenshot, loads it into a DrawTool dialog and shows it modally. The dialog
        /// appears only if the save reports success and the file is present under Temp. In every
        /// case the image and the form are disposed afterwards.
        /// </summary>
        private void pen_tool_Click(object sender, EventArgs e) {
            // ReSharper disable once UseObjectOrCollectionInitializer
            var d = new DrawTool();
            d.pictureBox1.Image = null;

            // ReSharper disable once InvertIf
            if (GetImage.SaveScreenShot("fullscreen.bmp")) {
                if (File.Exists(Statics.ProgramPath + "\\Temp\\fullscreen.bmp")) {
                        // The image is copied, as one read from a stream needs that stream open.
                        using (FileStream stream = new FileStream(Statics.ProgramPath + "\\Temp\\fullscreen.bmp", FileMode.Open, FileAccess.Read, FileShare.Read))
                        using (Image screenshot = Image.FromStream(stream)) {
                            d.pictureBox1.Image = new Bitmap(screenshot);
                        }

                        // ShowDialog blocks until the drawing window closes, so the disposal below
                        // runs only after the user is done with it.
                        d.ShowDialog();
                }
            }
            // The null-conditional call handles the case where no screenshot was loaded and the
            // image is still null.
            d.pictureBox1.Image?.Dispose();
            d.Dispose();
        }
        #endregion

        #region Clear Queue
        private void clear_queues_Click(object sender, EventArgs e) {
            // The item stays disabled until Clear_Queue_Complete runs. If the run is refused as
            // busy, it stays disabled until the Printers menu is opened again.
            clear_queues.Enabled = false;

            // The two printer workers are kept apart, since both clear the spool folder. Clear
            // Queues does not start while Zombie Hunter runs, and the reverse check is in
            // zombie_Click.
            if (!Zombie_Worker.IsBusy) {
                Clear_Queue_Worker.RunWorkerAsync();
            }
            else {
                MessageBox.Show("Program is busy. Please wait a moment.", "Busy...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // ReSharper disable once IdentifierTypo
        private void Clear_Queue_Start(object sender, DoWorkEventArgs e) {
            // Runs on the worker thread, but clear_queue_function marshals itself to the UI
            // thread, so the actual work blocks the UI until it returns.
            clear_queue_function();
            MessageBox.Show("Printer queue has been cleared.", "Information...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Clear_Queue_Worker.CancelAsync();
        }

        // ReSharper disable once UnusedParameter.Local
        // ReSharper disable once IdentifierTypo
        private void Clear_Queue_Complete(object sender, RunWorkerCompletedEventArgs e) {
            Clear_Queue_Worker.Dispose();
            clear_queues.Enabled = true;
        }
        #endregion

        #region Zombie Hunter
        /// <summary>
        /// Mirrors clear_queues_Click: the item is disabled first and the run is refused while the
        /// queue worker is busy.
        /// </summary>
        private void zombie_Click(object sender, EventArgs e) {
            zombie.Enabled = false;

            if (!Clear_Queue_Worker.IsBusy) {
                Zombie_Worker.RunWorkerAsync();
            }
            else {
                MessageBox.Show("Program is busy. Please wait a moment.", "Busy...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // ReSharper disable once UnusedParameter.Local
        private void Zombie_Start(object sender, DoWorkEventArgs e) {
            // This message is shown from the worker thread, before any work starts.
            MessageBox.Show("This will take a moment. Please click ok.", "Information...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            clear_queue_function();

            try {
                // The printer queue is cleared first, and then a shell folder is opened through
                // cmd START.
                if (File.Exists(Statics.CMDPath + "\\cmd.exe")) {
                    using (Process app = new Process()) {
                        app.StartInfo.FileName = Statics.CMDPath + "\\cmd.exe";
                        // START returns as soon as it has launched the target, so WaitForExit
                        // waits only for cmd, not for the opened window.
                        app.StartInfo.Arguments = @"/c START SHELL:::{26EE0668-A00A-44D7-9371-BEB064C98683}\0\::{2227A280-3AEA-1069-A2DE-08002B30309D}";
                        app.Start();
                        app.WaitForExit();
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Something went wrong while attempting to execute shell function through cmd.exe" + Environment.NewLine + Convert.ToString(ex), "Error...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            Zombie_Worker.CancelAsync();
        }

        // ReSharper disable once UnusedParameter.Local
        private void Zombie_Complete(object sender, RunWorkerCompletedEventArgs e) {
            Zombie_Worker.Dispose();
            zombie.Enabled = true;
        }
        #endregion

        #region Clear Queue Function
        /// <summary>
        /// Stops the spooler, empties its spool folder, and starts it again. This runs on the UI
        /// thread and can block it for up to 15 seconds at each of the two waits.
        /// </summary>
        private void clear_queue_function() {
            if (InvokeRequired) {
                Invoke(new Action(() => { clear_queue_function(); }));
                return;
            }
            //Stop the print spooler before deleting its garbage
            ServiceController spooler = new ServiceController("Spooler");
            // The stop runs only if the spooler is Running. If it was already Stopped, the delete
            // and start steps below still run.
            if (spooler.Status.Equals(ServiceControllerStatus.Running)) {
                try {
                    // The stop is sent through a hidden cmd running net stop, and the wait below
                    // then confirms it.
                    if (File.Exists(Statics.CMDPath + "\\cmd.exe")) {
                        using (Process app = new Process()) {
                            app.StartInfo.FileName = Statics.CMDPath + "\\cmd.exe";
                            app.StartInfo.Arguments = "/c net stop Spooler";
                            app.StartInfo.UseShellExecute = true;
                            app.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            app.StartInfo.CreateNoWindow = true;
                            app.Start();
                            app.WaitForExit();
                        }
                    }
                    // WaitForStatus blocks the UI thread until the spooler reports Stopped, or
                    // throws after 15 seconds, so a stop that never comes is reported.
                    spooler.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(15));
                    spooler.Refresh();
                }
                catch (Exception ex) { MessageBox.Show("There was a problem trying to clear items from the print queue." + Environment.NewLine + Convert.ToString(ex), "Error...", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }

            //Delete the Printer Queue
            if (spooler.Status.Equals(ServiceControllerStatus.Stopped)) {
                // Each file and subfolder in the spool folder is deleted on its own. One that is
                // locked or in use is skipped, and the rest are still removed.
                DirectoryInfo directory = new DirectoryInfo(Statics.CMDPath + "\\spool\\PRINTERS");
                foreach (FileInfo file in directory.GetFiles()) {
                    try {
                        file.Delete();
                    }
                    catch { }
                }

                foreach (DirectoryInfo subdirectory in directory.GetDirectories()) {
                    try {
                        subdirectory.Delete(true);
                    }
                    catch { }
                }
            }

            // Both the delete step and this start step check for Stopped. If the spooler never
            // stopped, or was in some other state, nothing is deleted and no start is sent.
            if (spooler.Status.Equals(ServiceControllerStatus.Stopped)) {
                try {
                    if (File.Exists(Statics.CMDPath + "\\cmd.exe")) {
                        using (Process app = new Process()) {
                            app.StartInfo.FileName = Statics.CMDPath + "\\cmd.exe";
                            app.StartInfo.Arguments = "/c net start Spooler";
                            app.StartInfo.UseShellExecute = true;
                            app.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            app.StartInfo.CreateNoWindow = true;
                            app.Start();
                            app.WaitForExit();
                        }
                    }
                    // If the spooler does not reach Running within 15 seconds, the exception lands
                    // in the catch below and the warning is shown.
                    spooler.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(15));
                    spooler.Refresh();
                }
                catch {
                    MessageBox.Show("There was a problem restarting the Print Spooler.", "We encountered a problem...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion

        #region Downloaders

        /// <summary>
        /// Each installer item passes its own name to download_click.
        /// </summary>
        private void new_System_Click(object sender, EventArgs e) {
            download_click("frazsys.exe");
        }

        private void update_TPS_Click(object sender, EventArgs e) {
            download_click("update.exe");
        }

        private void update_SQL_Click(object sender, EventArgs e) {
            download_click("updatesql.exe");
        }

        private void mivarix_client_V2_Click(object sender, EventArgs e) {
            download_click("MivarixClientInstaller.exe");
        }

        private void mivarix_client_Click(object sender, EventArgs e) {
            download_click("Install_Mivarix_Client.exe");
        }

        private void name_update_Click(object sender, EventArgs e) {
            download_click("Name Update");
        }

        /// <summary>
        /// Only one DownloadInstall window may be open at a time. A second request is refused and
        /// the message names the download in progress.
        /// </summary>
        private void download_click(string menu) {
            if (Application.OpenForms.OfType<DownloadInstall>().Count() < 1) {
                // The shared name is set before the window is created or shown, and before the
                // busy message can read it.
                Statics.CurrentDownload = menu;

                if (downloadInstallWindow == null || downloadInstallWindow.IsDisposed) {
                    downloadInstallWindow = new DownloadInstall();
                }

                downloadInstallWindow.Show();
            }
            else {
                MessageBox.Show("You are currently downloading a file: " + Statics.CurrentDownload + ".", "Busy...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region WE WANT TO PLAY A GAME!
        /// <summary>
        /// The current position in the hidden sequence I, S, E, E, Y, O, U: 0 means idle and 6
        /// means U is expected next.
        /// </summary>
        private int key_count;

        /// <summary>
        /// KeyPreview on the form lets it see these keys first. Each key must follow the previous
        /// one within 5000 ms. Typing I, S, E, E, Y, O and U quickly opens the Fun dialog and
        /// returns the count to 0.
        /// </summary>
        private void boo_ya_keyup(object sender, KeyEventArgs e) {
            // The stopwatch runs only while a sequence is in progress, so this branch handles
            // every key after the first I.
            if (stop_watch.IsRunning) {
                stop_watch.Stop();

                if (stop_watch.ElapsedMilliseconds < 5000) {
                    if (key_count == 1 && e.KeyCode == Keys.S) {
                        key_count = 2;
                        stop_watch.Reset();
                        stop_watch.Start();
                    }
                    else if (key_count == 2 && e.KeyCode == Keys.E) {
                        key_count = 3;
                        stop_watch.Reset();
                        stop_watch.Start();
                    }
                    else if (key_count == 3 && e.KeyCode == Keys.E) {
                        key_count = 4;
                        stop_watch.Reset();
                        stop_watch.Start();
                    }
                    else if (key_count == 4 && e.KeyCode == Keys.Y) {
                        key_count = 5;
                        stop_watch.Reset();
                        stop_watch.Start();
                    }
                    else if (key_count == 5 && e.KeyCode == Keys.O) {
                        key_count = 6;
                        stop_watch.Reset();
                        stop_watch.Start();
                    }
                    else if (key_count == 6 && e.KeyCode == Keys.U) {
                        key_count = 0;
                        stop_watch.Reset();
                        Fun f = new Fun();
                        f.ShowDialog();
                    }
                    else {
                        key_count = 0;
                        stop_watch.Reset();
                    }
                }
                else {
                    key_count = 0;
                    stop_watch.Reset();
                }
            }
            else {
                if (key_count == 0 && e.KeyCode == Keys.I) {
                    key_count = 1;
                    stop_watch.Start();
                }
            }
        }
        #endregion

        #region Control Panel
        /// <summary>
        /// The control command with no argument opens the Control Panel. Disposing the Process
        /// object here does not close it.
        /// </summary>
        private void control_panel_Click(object sender, EventArgs e) {
            try {
                using (Process app = new Process()) {
                    app.StartInfo.FileName = @"control";
                    app.Start();
                }
            }
            catch {
                MessageBox.Show("Error trying to open Control Panel.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Credential Manager
        /// <summary>
        /// The /name argument opens a single Control Panel item by its canonical name.
        /// </summary>
        private void credential_manager_Click(object sender, EventArgs e) {
            try {
                using (Process app = new Process()) {
                    app.StartInfo.FileName = @"control";
                    app.StartInfo.Arguments = "/name Microsoft.CredentialManager";
                    app.Start();
                }
            }
            catch {
                MessageBox.Show("Error trying to open Credential Manager.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Network and Sharing Center
        private void network_and_sharing_Click(object sender, EventArgs e) {
            try {
                using (Process.Start(@"control", "/name Microsoft.NetworkAndSharingCenter")) { }
            }
            catch {
                MessageBox.Show("Error trying to open Network and Sharing Center.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region NETWORKING THIS RIGHT ON
        /// <summary>
        /// Uses the same single-window rule and reuse logic as the file-permissions window.
        /// </summary>
        private void networking_information_Click(object sender, EventArgs e) {
            if (Application.OpenForms.OfType<Networking>().Count() < 1) {
                if (networkingForm == null || networkingForm.IsDisposed) {
                    networkingForm = new Networking();
                }

                networkingForm.Show();
            }
            else {
                MessageBox.Show("You are already doing that.", "Information...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void lan_speed_test_menu_Click(object sender, EventArgs e) {
            MessageBox.Show("Soon!", "Information...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Restart Postgres
        // ReSharper disable once UnusedParameter.Local
        private void restart_postgres_menu_Click(object sender, EventArgs e) {
            // The item stays disabled until Restart_Postgres_Complete re-enables it, including
            // after a busy refusal or an early return.
            restart_postgres_menu.Enabled = false;
            if (!Restart_Postgres_Worker.IsBusy) {
                Restart_Postgres_Worker.RunWorkerAsync();
            }
            else {
                MessageBox.Show("Program is busy. Please wait a moment.", "Busy...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It looks the service up once and acts according to that one
        /// status reading.
        /// </summary>
        private void Restart_Postgres_Start(object sender, DoWorkEventArgs e) {
            ServiceController postgres = null;

            try {
                // A missing service gives a message and an early return. The completed handler
                // still runs and re-enables the menu item.
                postgres = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "pgsql-8.3");
                if (postgres == null) {
                    MessageBox.Show("I hate to break it to you, but Postgres is not installed on this computer.", "Information...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex) {
                LogWriter.Exception("Error checking for the existence of the Mivarix Postgres Service.", ex, false);
            }

            // Status is read from the controller GetServices returned and is never refreshed here.
            // All four checks therefore see the same value, and at most one branch acts.
            if (postgres.Status.Equals(ServiceControllerStatus.Running)) {
                MessageBox.Show("Postgres is currently running. This is not the function you are looking for. Move along.", "Information...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (postgres.Status.Equals(ServiceControllerStatus.StartPending)) {
                if (MessageBox.Show("Postgres is attemtpting to start...please wait. If this is like totally taking forever, we can try again.", "Information...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Retry) {
                    Start_Postgres();
                }
            }

            // From Stopped, the pid file is deleted before starting. The start runs only if
            // DeleteFile.Target returns true, and otherwise a warning is shown.
            if (postgres.Status.Equals(ServiceControllerStatus.Stopped)) {
                if (DeleteFile.Target("C:\\MivarixPostgreSQL\\data\\postmaster.pid")) {
                    Start_Postgres();
                }
                else {
                    MessageBox.Show("There was a problem deleting the postmaster.pid file.", "Warning...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (postgres.Status.Equals(ServiceControllerStatus.StopPending)) {
                if (MessageBox.Show("Postgres is attemtpting to stop...please wait. If this is like totally taking forever, we can try again.", "Information...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Retry) {
                    Start_Postgres();
                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread, ends any processes named pg_ctl and postgres through
        /// CleanUp.KillProcesses, and then sends net start through a hidden cmd.
        /// </summary>
        private void Start_Postgres() {
            if (InvokeRequired) {
                Invoke(new Action(() => { Start_Postgres(); }));
                return;
            }
            CleanUp.KillProcesses("pg_ctl");
            CleanUp.KillProcesses("postgres");

            try {
                if (File.Exists(Statics.CMDPath + "\\cmd.exe")) {
                    using (Process app = new Process()) {
                        app.StartInfo.FileName = Statics.CMDPath + "\\cmd.exe";
                        app.StartInfo.Arguments = "/c net start pgsql-8.3";
                        app.StartInfo.UseShellExecute = true;
                        app.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        app.StartInfo.CreateNoWindow = true;
                        // Nothing waits for the command here, so the message below appears right
                        // after the launch, not once the service is running.
                        app.Start();
                    }
                }
            }
            catch {
                MessageBox.Show("There was a problem restarting the Postgres service.", "We encountered a problem...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show("Attempting to restart the Postgres service!", "Information...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //ReSharper disable once UnusedParameter.Local
        private void Restart_Postgres_Complete(object sender, RunWorkerCompletedEventArgs e) {
            Restart_Postgres_Worker.Dispose();
            restart_postgres_menu.Enabled = true;
        }
        #endregion

        #region Stop Postgres
        /// <summary>
        /// The Postgres service is stopped only after the user answers Yes.
        /// </summary>
        private void stop_postgres_menu_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Are you sure you want to stop the PostgreSQL service? This will FORCE close all associated processes to do so.", "Important...", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes) {
                Stop_Postgres();
            }
        }

        /// <summary>
        /// Stops Postgres only by ending the processes named pg_ctl and postgres through
        /// CleanUp.KillProcesses. No service stop command is sent.
        /// </summary>
        private void Stop_Postgres() {
            if (InvokeRequired) {
                Invoke(new Action(() => { Stop_Postgres(); }));
                return;
            }
            CleanUp.KillProcesses("pg_ctl");
            CleanUp.KillProcesses("postgres");
        }
        #endregion

        #region Postgres Toolkit
        /// <summary>
        /// The toolkit's folder is taken from InstallDir.ini. A missing ini file gives the same
        /// message as a missing executable.
        /// </summary>
        private void postgres_toolkit_menu_Click(object sender, EventArgs e) {
            if (File.Exists("C:\\MivarixPrint\\InstallDir.ini")) {
                try {
                    string[] file = File.ReadAllLines("C:\\MivarixPrint\\InstallDir.ini");
                    // Every line that contains the key is used, so an ini with two such lines
                    // tries to launch the toolkit twice.
                    foreach (string line in file.Where(line => line.Contains("InstallDir="))) {
                        // This takes the text between the first and second '='. For example,
                        // "InstallDir=D:\Tools" gives "D:\Tools", and the program looked for is
                        // the executable inside D:\Tools.
                        string toolkit = line.Split('=')[1];
                        if (File.Exists(toolkit + "\\MivarixPostGresToolKit.exe")) {
                            try {
                                using (Process app = new Process()) {
                                    app.StartInfo.WorkingDirectory = toolkit;
                                    // Named by its full path: not every runtime looks for a
                                    // bare file name in WorkingDirectory.
                                    app.StartInfo.FileName = toolkit + "\\MivarixPostGresToolKit.exe";
                                    app.Start();
                                }
                            }
                            catch (Win32Exception) {
                                // Only a failure to start the process is caught here. Any other
                                // error, including a failure to read the file, goes to the outer
                                // catch and is logged without a message.
                                MessageBox.Show("Something went wrong. Unable to open Mivarix PostGreSQL toolkit.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else {
                            MessageBox.Show("Unable to find the Mivarix PostGreSQL toolkit.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex){
                    LogWriter.Exception("Problem parsing InstallDir.ini file", ex, false);
                }
            }
            else {
                MessageBox.Show("Unable to find the Mivarix PostGreSQL toolkit.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #endregion

    }
}
