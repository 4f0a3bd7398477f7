extern alias window;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using window::DDNS_Update.Classes;
using Controller = window::System.ServiceProcess.ServiceController;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DDNSUpdate.Tests
{
    // The programs' folder (the tests run from it) and its XML files, put back to the shipped ones before each test.
    static class Data
    {
        public const string StandInPort = "8080";

        public static string Xml(string name)
        {
            return Path.Combine(Application.StartupPath, "XML", name);
        }

        public static void Reset()
        {
            string shipped = Path.Combine(Application.StartupPath, "..", "001_DDNSUpdate", "src", "XML");
            foreach (string name in new[] { "Accounts.xml", "History.xml", "Settings.xml" })
            {
                File.Delete(Xml(name));
                File.Copy(Path.Combine(shipped, name), Xml(name));
            }
        }

        // Points the programs at stubs/internet.py through their own proxy setting.
        public static void UseStandIn(string port = StandInPort)
        {
            new Settings().save("", "", "", "1800000", port, "127.0.0.1", true);
        }

        // Adds an account as the window's Add New does, with the password "pass" unless given.
        public static void AddAccount(string username, string domainname, bool isActive, string serviceProvider, string password = "pass")
        {
            Assert.True(new Address(new Settings()).newAccount(username, domainname, password, isActive, serviceProvider));
        }

        public static XmlDocument Load(string name)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Xml(name));
            return document;
        }

        public static int HistoryCount()
        {
            return Load("History.xml").DocumentElement.ChildNodes.Count;
        }

        // Waits, a while at most, for what the service writes on its own.
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    if (condition())
                    {
                        return;
                    }
                }
                catch (XmlException)
                {
                    // caught the file while the service wrote it
                }
                Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out waiting for the service");
                System.Threading.Thread.Sleep(200);
            }
        }

        // What reached the stand-in's DNS providers: name -> ip.
        public static Dictionary<string, string> Records()
        {
            Dictionary<string, string> records = new Dictionary<string, string>();
            using (WebClient client = new WebClient())
            {
                foreach (string line in client.DownloadString("http://127.0.0.1:" + StandInPort + "/records").Split('\n'))
                {
                    string[] parts = line.Split(' ');
                    if (parts.Length == 2)
                    {
                        records[parts[0]] = parts[1];
                    }
                }
            }
            return records;
        }
    }

    // The service as the window's controller sees it.
    static class Service
    {
        public static bool Running
        {
            get { return new Controller().Status == ServiceControllerStatus.Running; }
        }

        public static void Start()
        {
            if (!Running)
            {
                new Controller().Start();
            }
        }

        // Starts the service and lets its first round of updates pass: it then rests for the whole interval,
        // so the window is the only one to send while a test runs. Leaves the shipped data pointing at the stand-in.
        public static void StartIdle()
        {
            string probe = Guid.NewGuid().ToString("N") + ".probe.example";
            Data.Reset();
            Data.UseStandIn();
            Data.AddAccount("probe", probe, true, "ZoneEdit");
            Start();
            Data.WaitFor(() => Data.Records().ContainsKey(probe) && Data.HistoryCount() == 1);
            Data.Reset();
            Data.UseStandIn();
        }

        public static void Stop()
        {
            if (Running)
            {
                new Controller().Stop();
            }
        }
    }
}
