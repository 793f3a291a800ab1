using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxvaRo.Tests
{
    /// <summary>
    /// A fresh copy of the stand-in Windows folder as %SystemRoot%, its System32 first on PATH,
    /// and an empty working folder, for one test.
    /// </summary>
    public sealed class Machine : IDisposable
    {
        /// <summary>
        /// Found by walking up from the test binaries to the folder that holds stubs/Windows.
        /// </summary>
        public static readonly string Top = FindTop();

        /// <summary>
        /// Beside the C: drive that drive-c lays out, and outside /tmp: FilePermissions skips the
        /// subfolders of a path that holds "tmp".
        /// </summary>
        public readonly string Root = "/ixvaro-test-" + Guid.NewGuid().ToString("N");
        public readonly string SystemRoot;
        /// <summary>
        /// This path is shared by every test, outside Root. DriveC and Dispose both remove it.
        /// </summary>
        private const string InstallDirIni = "/MivarixPrint/InstallDir.ini";
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly string oldPath = Environment.GetEnvironmentVariable("PATH");

        /// <param name="driveC">Lay out the C:\ folders with stubs/drive-c in the working folder.</param>
        public Machine(bool driveC = false)
        {
            SystemRoot = Path.Combine(Root, "Windows");
            Directory.CreateDirectory(Path.Combine(Root, "work"));
            Shell("cp", "-r", Path.Combine(Top, "stubs", "Windows"), SystemRoot);
            Environment.SetEnvironmentVariable("SystemRoot", SystemRoot);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(SystemRoot, "System32") + ":" + oldPath);
            // Reset here because a test may repoint it, and the static outlives the test.
            Statics.CMDPath = Path.Combine(SystemRoot, "System32");
            Statics.Disconnecting = false;
            Environment.CurrentDirectory = Path.Combine(Root, "work");
            if (driveC)
            {
                DriveC();
            }
        }

        /// <summary>
        /// Lays out the C:\ folders as stubs/start does: /MivarixPrint/InstallDir.ini is written
        /// naming installDir, or removed when it is null, then stubs/drive-c runs in the working folder.
        /// </summary>
        public void DriveC(string installDir = null)
        {
            Shell("rm", "-f", InstallDirIni);
            if (installDir != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(InstallDirIni));
                File.WriteAllText(InstallDirIni, "[Setup]\nInstallDir=" + installDir + "\n");
            }
            Shell(Path.Combine(Top, "stubs", "drive-c"));
        }

        /// <summary>
        /// The calls the cmd, control, icacls and attrib stand-ins were given, one a line.
        /// </summary>
        public string Commands
        {
            get
            {
                string log = Path.Combine(SystemRoot, "commands.log");
                return File.Exists(log) ? File.ReadAllText(log) : "";
            }
        }

        public string ServiceFile(string name)
        {
            return Path.Combine(SystemRoot, "services", name);
        }

        public string Service(string name)
        {
            return File.ReadAllText(ServiceFile(name)).Trim();
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
            Environment.SetEnvironmentVariable("PATH", oldPath);
            VNCConnection.StopServer();
            // rm does not follow the C: link that drive-c makes.
            Shell("rm", "-rf", Root, InstallDirIni);
        }

        public static string Shell(string program, params string[] arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, string.Join(" ", arguments.Select(a => "'" + a + "'")));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                // Output is read before WaitForExit so a child that fills the pipe cannot block
                // both sides.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        private static string FindTop()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs", "Windows")))
            {
                // GetDirectoryName("/a/b/") gives "/a/b", so without the trim the loop would never
                // climb.
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return folder;
        }
    }

    /// <summary>
    /// Notes every window that opens while it lives and answers the modal ones, so that no test
    /// waits on a dialog. Windows open only while this thread pumps messages: inside a modal
    /// dialog, or in WaitFor.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        /// <summary>
        /// How a modal window is answered; None leaves it to the answer itself to close it.
        /// </summary>
        public Func<Form, DialogResult> Answer = form => form is ConnectionAttempt ? DialogResult.None : DialogResult.OK;
        /// <summary>
        /// Forms already open when this is made are neither logged nor answered.
        /// </summary>
        private readonly HashSet<Form> known;
        /// <summary>
        /// A Forms timer ticks on this thread only while it pumps messages.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public Dialogs()
        {
            known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += (sender, e) => Look();
            timer.Start();
        }

        public bool Saw(string text)
        {
            return Seen.Any(line => line.Contains(text));
        }

        public void WaitFor(Func<bool> done, int seconds = 30)
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(waited.Elapsed.TotalSeconds < seconds, "Timed out; windows seen: " + string.Join(" | ", Seen));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private void Look()
        {
            // Copied first, because answering a dialog can close it while the list is walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!known.Add(form))
                {
                    continue;
                }
                // msgbox_text is the program's own message box text. Other forms log their type
                // name. An entry reads "Title: text", as the tests match.
                FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(form.Text + ": " + (message != null ? message.GetValue(form) : form.GetType().Name));
                if (form.Modal)
                {
                    Form dialog = form;
                    Action answer = () =>
                    {
                        DialogResult result = Answer(dialog);
                        if (result != DialogResult.None)
                        {
                            // Setting DialogResult on a modal form closes it.
                            dialog.DialogResult = result;
                        }
                    };
                    if (form.InvokeRequired)
                    {
                        // A form owned by another thread is answered on that thread.
                        form.BeginInvoke(answer);
                    }
                    else
                    {
                        answer();
                    }
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Reaches the forms' private controls and handlers, as the designer wires them.
    /// </summary>
    public static class Private
    {
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            // A Type as owner reads a static field. A name that matches no field makes GetField
            // return null, and the call throws.
            return (T)type.GetField(name, Flags).GetValue(owner is Type ? null : owner);
        }

        public static object Call(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, Flags).Invoke(owner, arguments);
        }

        public static void Click(object owner, string name)
        {
            // Handlers take (sender, EventArgs), so the owner is passed as sender.
            Call(owner, name, owner, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Opens and retires the toolbar. Its two-second check runs on a timer shared by every
    /// toolbar; tests run the check themselves with Tick, so the timer is kept off, and so is
    /// the tray icon.
    /// </summary>
    public static class Toolbar
    {
        public static Manager Open()
        {
            // A static that outlives any toolbar. It is cleared so a session end left by another
            // test does not reach this one.
            typeof(Manager).GetField("sessionEnding", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Manager manager = new Manager();
            // The timer is static on Manager, so every toolbar shares it.
            Timer().Enabled = false;
            // Under a window manager with a system tray, Mono's finalizer spins at exit on a tray
            // icon that was still shown when its toolbar was disposed.
            Private.Get<NotifyIcon>(manager, "mtray").Visible = false;
            return manager;
        }

        public static void Tick(Manager manager)
        {
            // The check may re-enable the shared timer, so it is turned off again.
            Private.Call(manager, "Log_Check_Timer_Function", null, null);
            Timer().Enabled = false;
        }

        public static T Item<T>(Manager manager, string name) where T : class
        {
            return Private.Get<T>(manager, name);
        }

        public static void Close(Manager manager)
        {
            Timer().Enabled = false;
            // A delegate with the same target and method equals the one the toolbar added.
            // Removing it stops the shared timer from holding the disposed toolbar.
            Timer().Elapsed -= (System.Timers.ElapsedEventHandler)Delegate.CreateDelegate(typeof(System.Timers.ElapsedEventHandler), manager, "Log_Check_Timer_Function");
            manager.Dispose();
        }

        /// <summary>
        /// Application.Exit leaves a quit message that would end the next modal dialog at once;
        /// an empty dialog takes it.
        /// </summary>
        public static void AfterExit()
        {
            using (Form form = new Form())
            {
                form.Shown += (sender, e) => form.Close();
                // ShowDialog takes the pending quit message; Shown then closes the form.
                form.ShowDialog();
            }
        }

        private static System.Timers.Timer Timer()
        {
            return Private.Get<System.Timers.Timer>(typeof(Manager), "logCheckTimer");
        }
    }

    /// <summary>
    /// A help desk's listening viewer: takes one connection and keeps what it receives.
    /// </summary>
    public sealed class HelpDesk : IDisposable
    {
        private readonly TcpListener listener;
        private readonly Task<string> received;
        private TcpClient client;

        public HelpDesk(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            received = Task.Run(() =>
            {
                client = listener.AcceptTcpClient();
                return new StreamReader(client.GetStream(), Encoding.ASCII).ReadLine();
            });
        }

        public string Received
        {
            // Null when nothing arrived within 10 s.
            get { return received.Wait(10000) ? received.Result : null; }
        }

        public void Dispose()
        {
            // Null when no connection ever came.
            client?.Close();
            listener.Stop();
        }
    }

    /// <summary>
    /// A download server on this machine: serves the files it is given and answers 404 for the
    /// rest; the file named Slow trickles out a kilobyte every 100 ms.
    /// </summary>
    public sealed class DownloadServer : IDisposable
    {
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly string Address;
        public string Slow;
        private readonly HttpListener listener = new HttpListener();

        public DownloadServer()
        {
            // Port 0 asks the system for a free port. It is freed again so HttpListener can take
            // it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Address = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            listener.Prefixes.Add(Address);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    // Once the listener is closed, GetContext throws, which ends this loop.
                    HttpListenerContext context = listener.GetContext();
                    Task.Run(() => Answer(context));
                }
            });
        }

        private void Answer(HttpListenerContext context)
        {
            // The path without its leading slash, such as
            // "MivarixClient/Install_Mivarix_Client_old.exe", is the key into Files.
            string name = context.Request.Url.AbsolutePath.TrimStart('/');
            try
            {
                if (!Files.TryGetValue(name, out byte[] data))
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    return;
                }
                // The length is announced up front, so the client can show progress.
                context.Response.ContentLength64 = data.Length;
                // Other files go out in one write; Slow goes 1024 bytes per write, 400 writes for
                // 400 KB.
                int chunk = name == Slow ? 1024 : data.Length;
                for (int at = 0; at < data.Length; at += chunk)
                {
                    context.Response.OutputStream.Write(data, at, Math.Min(chunk, data.Length - at));
                    if (name == Slow)
                    {
                        Thread.Sleep(100);
                    }
                }
                context.Response.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
