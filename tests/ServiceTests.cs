extern alias service;
using System;
using System.Collections;
using System.Configuration.Install;
using Xunit;
using ServiceAddress = service::DDNSUpdateService.Address;
using ServiceSettings = service::DDNS_Update.Classes.Settings;

namespace DDNSUpdate.Tests
{
    // The service DDNSUpdateService.exe, run by Mono's service host, with the settings pointing at the stand-in Internet.
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test.
        /// </summary>
        public ServiceTests()
        {
            Data.Reset();
            Data.UseStandIn();
        }

        public void Dispose()
        {
            Service.Stop();
        }

        [Fact]
        public void ServiceStartedFromTheWindowSendsTheUpdatesAtItsStart()
        {
            string name = Guid.NewGuid().ToString("N") + ".example";
            Service.StartIdle();
            using (Window window = new Window())
            {
                // The account is added while the service is stopped, so only the restart can send
                // it. The restarted timer fires without delay, so one history item appears well
                // inside the interval. StartIdle's reset left History.xml empty, which is why the
                // wait is for a count of exactly 1.
                window.Click("btnStop_Click");
                Data.AddAccount("joe", name, true, "ZoneEdit");
                window.Click("btnStart_Click");
                Data.WaitFor(() => Data.Records().ContainsKey(name) && Data.HistoryCount() == 1);
                Assert.Equal("127.0.0.1", Data.Records()[name]);
                Assert.StartsWith("good 127.0.0.1", Data.Load("History.xml").DocumentElement.InnerText);
            }
        }

        [Fact]
        public void InstallStartsTheService()
        {
            using (service::DDNSUpdateService.ProjectInstaller installer = new service::DDNSUpdateService.ProjectInstaller())
            {
                // Installs with an empty InstallContext and an empty saved-state table, then
                // expects the service to be running.
                installer.Context = new InstallContext();
                installer.Install(new Hashtable());
            }
            Assert.True(Service.Running);
        }

        [Fact]
        public void GetInfoFetchesTheVendorsText()
        {
            ServiceAddress address = new ServiceAddress(new ServiceSettings());
            Assert.True(address.getInfo());
            // ErrorMessage[0] carries the fetched text when getInfo returns true.
            Assert.Contains("Dynamic DNS Updater", address.ErrorMessage[0]);
        }
    }
}
