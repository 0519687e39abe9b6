// Stand-in for the Windows service manager (System.ServiceProcess), for running under Mono, whose
// ServiceController throws NotImplementedException as soon as ServiceName is set. It holds only the
// members the program calls. Each service's status is kept in a small text file named after the
// service, in one folder under the temp directory; no file means Stopped. A start or stop takes
// about a second to finish.
namespace System.ServiceProcess
{
    using System.Globalization;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// Indicates the current state of a service.
    /// </summary>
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

    /// <summary>
    /// Thrown when WaitForStatus runs out of time.
    /// </summary>
    public class TimeoutException : Exception
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Starts and stops a service and reads its status.
    /// </summary>
    public class ServiceController
    {
        private static readonly TimeSpan TransitionTime = TimeSpan.FromSeconds(1);
        private ServiceControllerStatus? _status;

        public string ServiceName { get; set; }

        public string MachineName { get; set; } = ".";

        /// <summary>
        /// The status as last read; the first read and each Refresh read the service's file again.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (!_status.HasValue)
                {
                    _status = ReadStatus();
                }

                return _status.Value;
            }
        }

        private string StatusFile
        {
            get
            {
                string folder = Path.Combine(Path.GetTempPath(), "service-manager-stand-in");
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, ServiceName + ".txt");
            }
        }

        public void Refresh()
        {
            _status = null;
        }

        public void Start()
        {
            if (ReadStatus() != ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException(string.Format("Cannot start service {0} on computer '{1}': it is already running.", ServiceName, MachineName));
            }

            WriteStatus(ServiceControllerStatus.StartPending);
        }

        public void Stop()
        {
            if (ReadStatus() == ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException(string.Format("Cannot stop service {0} on computer '{1}': it is not started.", ServiceName, MachineName));
            }

            WriteStatus(ServiceControllerStatus.StopPending);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            Refresh();
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow >= end)
                {
                    throw new TimeoutException(string.Format("Time out has expired and the operation has not been completed: {0} is {1}.", ServiceName, Status));
                }

                Thread.Sleep(100);
                Refresh();
            }
        }

        /// <summary>
        /// The file holds a status and the UTC time it was written; a pending start or stop reads
        /// as done once TransitionTime has passed.
        /// </summary>
        private ServiceControllerStatus ReadStatus()
        {
            if (!File.Exists(StatusFile))
            {
                return ServiceControllerStatus.Stopped;
            }

            string[] parts = File.ReadAllText(StatusFile).Split(' ');
            var status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), parts[0]);
            DateTime written = DateTime.Parse(parts[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (DateTime.UtcNow - written >= TransitionTime)
            {
                if (status == ServiceControllerStatus.StartPending)
                {
                    return ServiceControllerStatus.Running;
                }

                if (status == ServiceControllerStatus.StopPending)
                {
                    return ServiceControllerStatus.Stopped;
                }
            }

            return status;
        }

        private void WriteStatus(ServiceControllerStatus status)
        {
            File.WriteAllText(StatusFile, status + " " + DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
        }
    }
}
