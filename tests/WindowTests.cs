extern alias window;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Mono.Unix;
using Xunit;
using window::DDNS_Update.Classes;

namespace DDNSUpdate.Tests
{
    // The main window's jobs, with the settings pointing at the stand-in Internet (stubs/internet.py).
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// Holds the first 8 hex characters of a new Guid, which is new for each test because each
        /// test gets its own instance.
        /// </summary>
        private readonly string m_Run = Guid.NewGuid().ToString("N").Substring(0, 8);

        public WindowTests()
        {
            Data.Reset();
            Data.UseStandIn();
        }

        public void Dispose()
        {
            // Opening a Window starts the service, so each test ends by stopping it.
            Service.Stop();
        }

        private static XmlNodeList Domains()
        {
            // Selects every domain element of every account, so two domains under one login count
            // as two.
            return Data.Load("Accounts.xml").SelectNodes("/Accounts/Account/domain");
        }

        private static void ShowTab(Window window, string tab)
        {
            // Setting SelectedTab runs the form's own tab-change handling, which the history tests
            // rely on to fill the list.
            window.Get<TabControl>("tabControl").SelectedTab = window.Get<TabPage>(tab);
        }

        // Active accounts on providers that reach the stand-in in each way; their record names by the stand-in.
        private string[] AddActiveAccounts()
        {
            Data.AddAccount("zone", "zone-" + m_Run + ".example", true, "ZoneEdit");
            // Gives the SelfHost account a password containing '#', a space, '&' and '+', all of
            // which have meaning in a URL query.
            Data.AddAccount("self", "self-" + m_Run + ".example", true, "SelfHost", "p#ss &+");
            // The run id goes into the DHIS login and the domain stays fixed. The returned names
            // list this record by the login, while AssertAllActiveUpdated finds the account's
            // domain element by "dhis.example".
            Data.AddAccount("dhis-" + m_Run, "dhis.example", true, "DHIS");
            Data.AddAccount("dyn", "dyn-" + m_Run + ".example", true, "DynDns");
            Data.AddAccount("enom", "www.enom-" + m_Run + ".example", true, "Enom");
            Data.AddAccount("made", "made-" + m_Run, true, "DNSMadeEasy");
            Data.AddAccount("off", "off-" + m_Run + ".example", false, "ZoneEdit");
            return new[] { "zone-" + m_Run + ".example", "self-" + m_Run + ".example", "dhis-" + m_Run,
                "dyn-" + m_Run + ".example", "www.enom-" + m_Run + ".example", "made-" + m_Run };
        }

        private void AssertAllActiveUpdated(string[] names)
        {
            var records = Data.Records();
            Assert.All(names, name => Assert.Equal("127.0.0.1", records[name]));
            Assert.False(records.ContainsKey("off-" + m_Run + ".example"));
            // Expects 6 history items, one for each active account and none for the inactive one.
            Assert.Equal(6, Data.HistoryCount());
            Assert.All(Data.Load("History.xml").DocumentElement.ChildNodes.Cast<XmlElement>(),
                item => Assert.StartsWith("good 127.0.0.1", item.InnerText));
            foreach (XmlElement domain in Domains())
            {
                // Only active accounts other than DHIS get currentIP saved as 127.0.0.1. Inactive
                // and DHIS domains keep the starting 0.0.0.0.
                bool sent = domain.GetAttribute("Active") == "True" && domain.GetAttribute("name") != "dhis.example";
                Assert.Equal(sent ? "127.0.0.1" : "0.0.0.0", domain.GetAttribute("currentIP"));
            }
        }

        [Fact]
        public void StartShowsTheIpAndStartsTheService()
        {
            // The account is inactive, so the service the window starts has nothing to send, yet
            // the list still shows the account.
            Data.AddAccount("joe", "home.example", false, "ZoneEdit");
            using (Window window = new Window())
            {
                Assert.Equal("127.0.0.1", window.Text("lblCurrentIP"));
                Assert.Equal("DDNS : 127.0.0.1", window.Get<NotifyIcon>("notifyIcon").Text);
                Assert.Equal("", window.Text("lblStatusError"));
                Assert.True(Service.Running);
                Assert.True(window.Get<Button>("btnStop").Enabled);
                Assert.True(window.Get<Timer>("timer").Enabled);
                Assert.Equal("home.example", window.Get<ListView>("lstAccounts").Items[0].SubItems[1].Text);
                Assert.Equal(19, window.Get<ComboBox>("cboServiceProvider").Items.Count);
                Assert.NotNull(window.Get<PictureBox>("imgMain").Image);
                Assert.NotNull(window.Form.Icon);
                // None of the three files may be writable by all users. The File stub turns an
                // Allow rule granting Write to Everyone into exactly that bit.
                Assert.All(new[] { "Accounts.xml", "History.xml", "Settings.xml" }, name =>
                    Assert.False(new UnixFileInfo(Data.Xml(name)).FileAccessPermissions.HasFlag(FileAccessPermissions.OtherWrite), name));
            }
        }

        [Fact]
        public void StartWithoutTheInternetShowsTheErrorAndStopsTheService()
        {
            Data.Reset();
            Service.Start();
            using (Window window = new Window())
            {
                Assert.NotEqual("", window.Text("lblStatusError"));
                // The message must be shown without exception text.
                Assert.DoesNotContain("Exception", window.Text("lblStatusError"));
                Assert.Equal("0.0.0.0", window.Text("lblCurrentIP"));
                Assert.False(Service.Running);
                Assert.True(window.Get<Button>("btnStart").Enabled);
            }
        }

        [Fact]
        public void StopAndStartServiceButtons()
        {
            using (Window window = new Window())
            {
                // Handlers are invoked directly, with a null sender and EventArgs.Empty.
                window.Click("btnStop_Click");
                Assert.False(Service.Running);
                Assert.True(window.Get<Button>("btnStart").Enabled);

                window.Click("btnStart_Click");
                Assert.True(Service.Running);
                Assert.True(window.Get<Button>("btnStop").Enabled);
                Assert.Equal("", window.Text("lblStatusError"));
            }
        }

        [Fact]
        public void UpdateIpNowSendsChangedActiveAccountsAndDhisAlways()
        {
            // After StartIdle the service rests for the whole 1800000 ms interval, so the accounts
            // added next are sent only by the window's clicks.
            Service.StartIdle();
            string[] names = AddActiveAccounts();
            using (Window window = new Window())
            {
                window.Click("btnUpdate_Click");
                Assert.Equal("", window.Text("lblStatusError"));
                AssertAllActiveUpdated(names);

                window.Click("btnUpdate_Click");
                Assert.Equal(7, Data.HistoryCount());
                Assert.Equal("dhis.example", Data.Load("History.xml").DocumentElement.LastChild.Attributes["domainName"].Value);
            }
        }

        [Fact]
        public void TimerUpdatesAllAccounts()
        {
            Service.StartIdle();
            using (Window window = new Window())
            {
                // The accounts are added after the window opened, so the list shows them only if
                // the tick reloads it.
                string[] names = AddActiveAccounts();
                window.Click("timer_Tick");
                // Seven items appear, because the list includes the inactive account.
                Assert.Equal(7, window.Get<ListView>("lstAccounts").Items.Count);
                AssertAllActiveUpdated(names);
            }
        }

        [Fact]
        public void SelectingAnAccountFillsItsFields()
        {
            Data.AddAccount("joe", "home.example", true, "DynDns");
            using (Window window = new Window())
            {
                ShowTab(window, "tabAccounts");
                window.Get<ListView>("lstAccounts").Items[0].Selected = true;
                // Selecting an item does not run the private handler here, so it is called by name
                // to fill the fields.
                window.Click("lstAccounts_SelectedIndexChanged");
                // "pass" is the default password of Data.AddAccount. The shown IP is the stored
                // currentIP, still at the starting 0.0.0.0.
                Assert.Equal(new[] { "joe", "home.example", "pass", "0.0.0.0", "DynDns" },
                    new[] { window.Text("txtUserName"), window.Text("txtDomainName"), window.Text("txtAccountsPassword"),
                        window.Text("lblAccountIP"), window.Get<ComboBox>("cboServiceProvider").SelectedItem });
                Assert.True(window.Get<CheckBox>("chkActive").Checked);
            }
        }

        [Fact]
        public void AddNewRefusesWithoutProviderAndDuplicatesAndKeepsALoginsDomainsTogether()
        {
            using (Window window = new Window())
            {
                ShowTab(window, "tabAccounts");
                window.Get<TextBox>("txtUserName").Text = "joe";
                window.Get<TextBox>("txtAccountsPassword").Text = "pass";
                window.Get<TextBox>("txtDomainName").Text = "one.example";
                window.Click("btnAddNew_Click");
                Assert.Equal("Please select a service provider.", window.Text("lblAccountsError"));
                // A refused add writes nothing to Accounts.xml.
                Assert.Equal(0, Domains().Count);

                window.Get<ComboBox>("cboServiceProvider").SelectedItem = "ZoneEdit";
                window.Click("btnAddNew_Click");
                Assert.Equal("New Account Added.", window.Text("lblAccountInfo"));
                Assert.Single(window.Get<ListView>("lstAccounts").Items.Cast<ListViewItem>());
                // A successful add leaves the service running.
                Assert.True(Service.Running);

                // The same login with the same domain is refused, and the file keeps its one
                // domain.
                window.Click("btnAddNew_Click");
                Assert.Equal("Cannot add account because a similar account already exists.", window.Text("lblAccountsError"));
                Assert.Equal(1, Domains().Count);

                // The same login with a new domain goes under the same Account element, so there
                // is a single account with two domain children.
                window.Get<TextBox>("txtDomainName").Text = "two.example";
                window.Click("btnAddNew_Click");
                XmlElement accounts = Data.Load("Accounts.xml").DocumentElement;
                Assert.Equal(new[] { "one.example", "two.example" },
                    Assert.Single(accounts.ChildNodes.Cast<XmlNode>()).ChildNodes.Cast<XmlElement>().Select(d => d.GetAttribute("name")));
            }
        }

        [Fact]
        public void UpdateRefusesWithoutSelectionOrProviderAndSavesTheChanges()
        {
            Data.AddAccount("joe", "home.example", false, "ZoneEdit");
            using (Window window = new Window())
            {
                ShowTab(window, "tabAccounts");
                window.Get<ComboBox>("cboServiceProvider").SelectedItem = "ZoneEdit";
                // A provider alone is not enough, because without a selected item the update is
                // refused first.
                window.Click("btnUpdateRecord_Click");
                Assert.Equal("Please select a account to update.", window.Text("lblAccountsError"));

                window.Get<ListView>("lstAccounts").Items[0].Selected = true;
                window.Click("lstAccounts_SelectedIndexChanged");
                // Index 0 is refused as no provider, even though the selected account has one.
                window.Get<ComboBox>("cboServiceProvider").SelectedIndex = 0;
                window.Click("btnUpdateRecord_Click");
                Assert.Equal("Please select a service provider.", window.Text("lblAccountsError"));

                window.Get<ComboBox>("cboServiceProvider").SelectedItem = "ZoneEdit";
                window.Get<TextBox>("txtDomainName").Text = "new.example";
                window.Get<CheckBox>("chkActive").Checked = true;
                window.Click("btnUpdateRecord_Click");
                Assert.Equal("Update Successful.", window.Text("lblAccountInfo"));
                XmlElement domain = (XmlElement)Assert.Single(Domains().Cast<XmlNode>());
                // The active flag is stored as the text "True".
                Assert.Equal(new[] { "new.example", "True" }, new[] { domain.GetAttribute("name"), domain.GetAttribute("Active") });
                Assert.Equal("new.example", window.Get<ListView>("lstAccounts").Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void DeleteAsksAndTheAccountGoesWithItsLastDomain()
        {
            Data.AddAccount("joe", "one.example", false, "ZoneEdit");
            Data.AddAccount("joe", "two.example", false, "ZoneEdit");
            using (Window window = new Window())
            {
                ListView accounts = window.Get<ListView>("lstAccounts");
                ShowTab(window, "tabAccounts");
                window.Click("btnDelete_Click");
                Assert.Equal("Please select a account to delete.", window.Text("lblAccountsError"));

                accounts.Items[0].Selected = true;
                // Answer must be set up before the click, because the handler blocks on its
                // message box. The Windows Forms timer ticks inside that box's modal loop and sets
                // its DialogResult.
                window.Answer(DialogResult.OK);
                window.Click("btnDelete_Click");
                Assert.Equal("Account Deleted.", window.Text("lblAccountInfo"));
                // Item 0 is one.example, so deleting it leaves two.example under the same login.
                Assert.Equal("two.example", Assert.Single(Domains().Cast<XmlNode>()).Attributes["name"].Value);

                accounts.Items[0].Selected = true;
                window.Answer(DialogResult.OK);
                window.Click("btnDelete_Click");
                // Deleting the login's last domain removes the Account element too, leaving
                // Accounts.xml with no children.
                Assert.Equal(0, Data.Load("Accounts.xml").DocumentElement.ChildNodes.Count);
                Assert.Empty(accounts.Items);
            }
        }

        [Fact]
        public void UseProxyEnablesAndFillsTheProxyFields()
        {
            using (Window window = new Window())
            {
                CheckBox useProxy = window.Get<CheckBox>("chkProxyActive");
                // Unchecking disables the whole proxy group.
                useProxy.Checked = false;
                Assert.False(window.Get<GroupBox>("grpProxy").Enabled);

                window.Get<TextBox>("txtAddress").Text = "";
                useProxy.Checked = true;
                Assert.True(window.Get<GroupBox>("grpProxy").Enabled);
                Assert.Equal(new[] { "127.0.0.1", Data.StandInPort }, new[] { window.Text("txtAddress"), window.Text("txtPort") });
            }
        }

        [Fact]
        public void SaveRefusesIntervalsThatAreNotWholeNumbersOfFiveMinutesOrMore()
        {
            using (Window window = new Window())
            {
                TextBox interval = window.Get<TextBox>("txtInterval");
                // "600000.5" is refused as not a valid number even though it is above the minimum,
                // so only whole numbers pass.
                foreach (string refused in new[] { "soon", "600000.5" })
                {
                    interval.Text = refused;
                    window.Click("btnSave_Click");
                    Assert.Equal("Interval is not a valid number.", window.Text("lblSettingsError"));
                }
                // 299999 ms is one below 300000 ms, which is 5 minutes. It is refused and the
                // saved interval stays at 1800000.
                interval.Text = "299999";
                window.Click("btnSave_Click");
                Assert.Equal("Interval can not be less than 5 minutes.", window.Text("lblSettingsError"));
                Assert.Equal(1800000, new Settings().UpdateIntervals);

                // Exactly 300000 is accepted, saved, and leaves the service running.
                interval.Text = "300000";
                window.Click("btnSave_Click");
                Assert.Equal("", window.Text("lblSettingsError"));
                Assert.Equal(300000, new Settings().UpdateIntervals);
                Assert.True(Service.Running);
            }
        }

        [Fact]
        public void TestConnectionSaysSuccessfulOrShowsTheError()
        {
            using (Window window = new Window())
            {
                window.Click("btnTest_Click");
                Assert.Equal("Successful.", window.Text("lblTestSettings"));

                window.Get<TextBox>("txtPort").Text = "1";
                window.Click("btnTest_Click");
                Assert.Equal("", window.Text("lblTestSettings"));
                Assert.NotEqual("", window.Text("lblSettingsError"));
                Assert.False(Service.Running);
            }
        }

        /// <summary>
        /// Appends items in the shape of History.xml's own entries, with domainName, ip and date
        /// attributes and the reply as text.
        /// </summary>
        private static void WriteHistory(int items)
        {
            XmlDocument history = Data.Load("History.xml");
            for (int i = 0; i < items; i++)
            {
                XmlElement item = history.CreateElement("item");
                item.SetAttribute("domainName", "home.example");
                item.SetAttribute("ip", "127.0.0.1");
                item.SetAttribute("date", "1 - 1 - 2026");
                item.InnerText = "good 127.0.0.1";
                history.DocumentElement.AppendChild(item);
            }
            history.Save(Data.Xml("History.xml"));
        }

        [Fact]
        public void HistoryTabListsTheHistoryAndStopEndsTheListing()
        {
            WriteHistory(300);
            using (Window window = new Window())
            {
                ListView history = window.Get<ListView>("lstHistory");
                ShowTab(window, "tabHistory");
                Assert.Equal(300, history.Items.Count);
                // The fifth column of the last row holds the item's text.
                Assert.Equal("good 127.0.0.1", history.Items[299].SubItems[4].Text);
                Assert.Equal("Clear History", window.Text("btnClearHistory"));

                // The 1 ms timer can only tick while the tab change below processes window
                // messages, so its click lands while the list is being filled.
                Timer stop = new Timer();
                stop.Interval = 1;
                stop.Tick += delegate { stop.Stop(); window.Click("btnClearHistory_Click"); };
                stop.Start();
                // The history tab is already shown, so switching away and back starts a fresh
                // listing.
                ShowTab(window, "tabStatus");
                ShowTab(window, "tabHistory");
                // A partly filled list shows the click ended the listing. The button reads Clear
                // History again and the file still has all 300 items, so nothing was cleared.
                Assert.InRange(history.Items.Count, 1, 299);
                Assert.Equal("Clear History", window.Text("btnClearHistory"));
                Assert.Equal(300, Data.HistoryCount());
            }
        }

        [Fact]
        public void ClearHistoryEmptiesTheFileAndTheList()
        {
            WriteHistory(3);
            using (Window window = new Window())
            {
                ShowTab(window, "tabHistory");
                window.Click("btnClearHistory_Click");
                // Clearing empties both History.xml and the list.
                Assert.Equal(0, Data.HistoryCount());
                Assert.Empty(window.Get<ListView>("lstHistory").Items);
            }
        }

        [Fact]
        public void CloseAndMinimiseHideTheWindowAndTheTrayShowsIt()
        {
            using (Window window = new Window())
            {
                // Close_Click hides the form rather than closing it.
                window.Click("Close_Click");
                Assert.False(window.Form.Visible);

                // Passes a left-button double click of two clicks. The form becomes visible again
                // in the Normal state.
                window.Click("notifyIcon_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(window.Form.Visible);
                Assert.Equal(FormWindowState.Normal, window.Form.WindowState);

                window.Form.WindowState = FormWindowState.Minimized;
                // DoEvents lets the form process the minimize, after which it is hidden.
                Application.DoEvents();
                Assert.False(window.Form.Visible);
            }
        }

        [Fact]
        public void InformationTabShowsTheProduct()
        {
            using (Window window = new Window())
            {
                ShowTab(window, "tabInformation");
                Assert.Equal("Dynamic DNS Information", window.Text("lblHeading"));
                Assert.NotNull(window.Get<PictureBox>("imgLogo").Image);
            }
        }

        [Fact]
        public void GetInfoFetchesTheVendorsText()
        {
            Address address = new Address(new Settings());
            Assert.True(address.getInfo());
            Assert.Contains("Dynamic DNS Updater", address.ErrorMessage[0]);
        }
    }
}
