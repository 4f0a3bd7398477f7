/*
 * Registers the executable as an automatically starting Windows service named DDNSUpdate that runs
 * under the NetworkService account, and starts it right after installation. The constructor builds
 * the process and service installers. Install first runs the base installation, then checks the
 * service's status and starts it only if it is stopped. A failure to start is written to the event
 * log.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Windows.Forms;

namespace DDNSUpdateService
{
    /// <summary>
    /// RunInstaller(true) makes installer tools such as installutil invoke this class.
    /// </summary>
    [System.ComponentModel.RunInstallerAttribute(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();

            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.NetworkService;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;

            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.ServiceName = "DDNSUpdate";
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;

            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});
        }

        #endregion
        public ProjectInstaller()
        {
            InitializeComponent();
        }
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);
            System.ServiceProcess.ServiceController _service = new System.ServiceProcess.ServiceController();

            // "." means the local machine. Windows matches service names without regard to case,
            // so this finds the service registered as DDNSUpdate.
            _service.MachineName = ".";
            _service.ServiceName = "DDNSUPDATE";


            // Any status other than Stopped, such as Running or StartPending, leaves the service
            // untouched.
            string result = _service.Status.ToString();
            if (result == "Stopped")
            {
                try
                {
                    _service.Start();
                }

                catch (Exception ex)
                {
                   // The start failure is logged under the DDNSUpdate source instead of being
                   // rethrown, so the installation itself still completes.
                   System.Diagnostics.EventLog log = new System.Diagnostics.EventLog ();
                   log.Source = "DDNSUpdate";
                   log.WriteEntry("Sevice could not start : " + ex.ToString());
                }
            }

            

        }
    }
}
