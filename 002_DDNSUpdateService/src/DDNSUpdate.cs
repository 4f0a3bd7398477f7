/*
 * Runs the updater as a Windows-style service. OnStart reads Settings once and starts a
 * thread-pool timer that fires at once and then every UpdateIntervals milliseconds, passing that
 * same Settings to each tick. A tick sends an update only when refresh returns true.
 */
using System.ServiceProcess;
using System.Threading;
using DDNS_Update.Classes;

namespace DDNSUpdateService
{
    public class DDNSUpdate : ServiceBase
    {
        private Timer m_Timer;

        public DDNSUpdate()
        {
            ServiceName = "DDNSUpdate";
        }

        protected override void OnStart(string[] args)
        {
            Settings settings = new Settings();
            //update now and then every so often ...
            m_Timer = new Timer(timer_Tick, settings, 0, settings.UpdateIntervals);
        }

        protected override void OnStop()
        {
            // The timer is created only in OnStart, so OnStop depends on OnStart having run first.
            m_Timer.Dispose();
        }

        private void timer_Tick(object settings)
        {
            Address address = new Address((Settings)settings);
            if (address.refresh())
            {
                address.update();
            }
        }
    }
}
