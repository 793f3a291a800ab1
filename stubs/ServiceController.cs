// Stand-in for Windows' service control manager (System.ServiceProcess.ServiceController), which
// throws NotImplementedException under Mono. Compiled into the program only when it is not built
// on Windows. A service is a file %SystemRoot%\services\<name> holding its status word
// (Running, Stopped, ...); `net start|stop` in the cmd.exe stand-in rewrites it.
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7,
    }

    public class ServiceController
    {
        private ServiceControllerStatus? status;

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; }

        /// <summary>
        /// Read on first use and kept until Refresh, as the framework's controller does.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (status == null)
                {
                    if (!File.Exists(StatusFile))
                    {
                        throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
                    }
                    status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(StatusFile).Trim(), true);
                }
                return status.Value;
            }
        }

        private static string Folder
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("SystemRoot") ?? "", "services"); }
        }

        private string StatusFile
        {
            get { return Path.Combine(Folder, ServiceName); }
        }

        public static ServiceController[] GetServices()
        {
            if (!Directory.Exists(Folder))
            {
                return new ServiceController[0];
            }
            return Directory.GetFiles(Folder).Select(file => new ServiceController(Path.GetFileName(file))).ToArray();
        }

        public void Start()
        {
            if (Status != ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException("Cannot start service " + ServiceName + ": it is not stopped.");
            }
            // Goes straight to Running and leaves the cached Status as it was; the framework's
            // Start only asks the manager to start the service.
            File.WriteAllText(StatusFile, ServiceControllerStatus.Running.ToString());
        }

        public void Refresh()
        {
            status = null;
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            Refresh();
            while (Status != desiredStatus)
            {
                if (DateTime.Now > end)
                {
                    // The framework throws System.ServiceProcess.TimeoutException here, not
                    // System.TimeoutException.
                    throw new TimeoutException("Service " + ServiceName + " did not reach " + desiredStatus + " in time.");
                }
                Thread.Sleep(250);
                Refresh();
            }
        }
    }
}
