/*
 * Starts the process as a Windows service, passing one DDNSUpdate instance to ServiceBase.Run,
 * which blocks until the service stops.
 */
using System.Configuration.Install;
using System.ServiceProcess;
using System.Windows.Forms;

namespace DDNSUpdateService
{
    static class Program
    {
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new DDNSUpdate() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
