/*
 * Checks the window's Settings class against Settings.xml. A full save and reload gives every
 * value back, and the password and interval are not stored as plain text. The shipped file holds
 * an interval of 1800000 ms, which is 30 minutes.
 */
extern alias window;
using System.Xml;
using Xunit;
using window::DDNS_Update.Classes;

namespace DDNSUpdate.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsComeBackWithPasswordAndIntervalEncrypted()
        {
            Data.Reset();
            new Settings().save("proxyuser", "WORKGROUP", "secret", "600000", "3128", "127.0.0.1", true);

            Settings settings = new Settings();
            // The interval is saved as the string "600000" and comes back as the int 600000.
            Assert.Equal(new object[] { "proxyuser", "WORKGROUP", "secret", 600000, "3128", "127.0.0.1", true },
                new object[] { settings.UserName, settings.DomainName, settings.Password, settings.UpdateIntervals, settings.Port, settings.ProxyAddress, settings.UseProxy });
            XmlElement stored = Data.Load("Settings.xml").DocumentElement;
            // The password is stored in the UniqueKey attribute, so it must not equal "secret"
            // there.
            Assert.NotEqual("secret", stored.GetAttribute("UniqueKey"));
            Assert.NotEqual("600000", stored.GetAttribute("UpdateIntervals"));
        }

        [Fact]
        public void ShippedSettingsHoldTheWindowsDefaultInterval()
        {
            Data.Reset();
            Assert.Equal(1800000, new Settings().UpdateIntervals);
        }
    }
}
