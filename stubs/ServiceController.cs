// Stand-in for the Windows service control manager, compiled in off Windows only: runs DDNSUpdateService.exe,
// found beside the assembly this is compiled into, under Mono's service host mono-service, copied there by the build.
using System.Diagnostics;
using System.IO;
using System.Threading;
using Mono.Unix.Native;

namespace System.ServiceProcess
{
    public class ServiceController
    {
        private static readonly string Folder = Path.GetDirectoryName(typeof(ServiceController).Assembly.Location);
        private static readonly string LockFile = Path.Combine(Folder, "DDNSUpdateService.lock");

        public string MachineName { get; set; }

        public string ServiceName { get; set; }

        public ServiceControllerStatus Status
        {
            get { return ServiceProcessId() == 0 ? ServiceControllerStatus.Stopped : ServiceControllerStatus.Running; }
        }

        public void Start()
        {
            //detached from the caller's input and output, as a service is ...
            ProcessStartInfo info = new ProcessStartInfo("sh", string.Format(
                "-c \"exec mono '{0}' -d:'{1}' -l:'{2}' DDNSUpdateService.exe </dev/null >/dev/null 2>&1\"",
                Path.Combine(Folder, "mono-service.exe"), Folder, LockFile));
            info.UseShellExecute = false;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            //a lock file left by a service that died keeps mono-service from starting ...
            if (ServiceProcessId() == 0)
            {
                new FileInfo(LockFile).Delete();
            }
            Process host = Process.Start(info);
            int processId;
            while ((processId = ServiceProcessId()) == 0 || !HandlesStop(processId))
            {
                if (host.HasExited)
                {
                    throw new InvalidOperationException("Cannot start service " + ServiceName + ".");
                }
                Thread.Sleep(100);
            }
        }

        public void Stop()
        {
            int processId = ServiceProcessId();
            if (processId == 0 || Syscall.kill(processId, Signum.SIGTERM) != 0)
            {
                throw new InvalidOperationException("Cannot stop service " + ServiceName + ".");
            }
            //mono-service calls OnStop and removes the lock file; a host that hangs after that
            //(unloading the service while a web request is under way) is ended ...
            for (int waited = 0; Syscall.kill(processId, 0) == 0; waited += 100)
            {
                if (waited >= 5000 && Status == ServiceControllerStatus.Stopped)
                {
                    Syscall.kill(processId, Signum.SIGKILL);
                }
                Thread.Sleep(100);
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
            {
                Thread.Sleep(100);
            }
        }

        // mono-service catches SIGTERM, to call OnStop and remove the lock file, once the service has started.
        private static bool HandlesStop(int processId)
        {
            try
            {
                using (StreamReader status = new StreamReader("/proc/" + processId + "/status"))
                {
                    string line;
                    while ((line = status.ReadLine()) != null)
                    {
                        if (line.StartsWith("SigCgt:"))
                        {
                            return (Convert.ToUInt64(line.Substring(7).Trim(), 16) & (1UL << ((int)Signum.SIGTERM - 1))) != 0;
                        }
                    }
                }
            }
            catch (IOException)
            {
                // the process has ended
            }
            return false;
        }

        // The process named in the lock file while it lives, else 0.
        private static int ServiceProcessId()
        {
            string text;
            try
            {
                using (StreamReader reader = new StreamReader(LockFile))
                {
                    text = reader.ReadToEnd();
                }
            }
            catch (FileNotFoundException)
            {
                return 0;
            }
            int processId;
            return int.TryParse(text.Trim(), out processId) && Syscall.kill(processId, 0) == 0 ? processId : 0;
        }
    }
}
