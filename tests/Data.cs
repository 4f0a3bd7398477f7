extern alias window;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using window::DDNS_Update.Classes;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DDNSUpdate.Tests
{
    // The programs' folder (the tests run from it) and its XML files, put back to the shipped ones before each test.
    static class Data
    {
        public static string Xml(string name)
        {
            return Path.Combine(Application.StartupPath, "XML", name);
        }

        public static void Reset()
        {
            string shipped = Path.Combine(Application.StartupPath, "..", "001_DDNSUpdate", "src", "XML");
            foreach (string name in new[] { "Accounts.xml", "History.xml", "Settings.xml" })
            {
                File.Copy(Path.Combine(shipped, name), Xml(name), true);
            }
        }

        public static XmlDocument Load(string name)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Xml(name));
            return document;
        }
    }
}
