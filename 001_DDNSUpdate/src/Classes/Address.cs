/*
 * Loads every configured domain from Accounts.xml, finds the machine's public IP, pushes it to
 * each active domain's provider and records the results in History.xml. The constructor reads the
 * accounts into m_Accounts only once. refresh must run before update, because update compares each
 * domain's stored IP with the fetched one held in m_CurrentIP. Account edits, additions and
 * deletions rewrite Accounts.xml directly and leave m_Accounts as it was loaded, so a new Address
 * is needed to see them. Errors from the latest update, refresh, newAccount or getInfo call are
 * collected in ErrorMessage, and getHistory fills a list view that Stop can cut short.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace DDNS_Update.Classes
{
    public class Address
    {
        /// <summary>
        /// Holds the raw body of the last successful IP lookup in refresh. It is null until then
        /// and is kept unchanged when a lookup fails.
        /// </summary>
        private string m_CurrentIP;
        private Settings m_Settings;
        private List<Account> m_Accounts;
        private Utils m_Utils;
        /// <summary>
        /// update, refresh, newAccount and getInfo each replace this with a fresh list when they
        /// start, so it only holds messages from the latest of those calls. It is null before any
        /// of them has run.
        /// </summary>
        private List<string> m_ErrorMessage;
        private Services m_Services;
        /// <summary>
        /// Stop sets this flag and getHistory reads it on each row; getHistory clears it again when
        /// it finishes.
        /// </summary>
        private bool m_BStop;
        /// <summary>
        /// True while getHistory is filling the list. Inside the class only a stop resets it; after
        /// a full load the caller clears it through IsHistoryBusy.
        /// </summary>
        private bool m_BisHistoryBusy;

        /// <summary>
        /// Accounts.xml is read here, so a missing or malformed file throws from the constructor.
        /// The same Settings object is shared with Services.
        /// </summary>
        public Address(Settings settings)
        {
            m_Settings = settings;
            m_Utils = new Utils();
            getAccounts();
            m_Services = new Services(settings);
        }

        /// <summary>
        /// Flattens the file. Every child of every top-level account element becomes one Account,
        /// with the parent's user name, encrypted key and provider copied onto it. An account with
        /// two domains gives two entries that share credentials and differ in name, flag, guid and
        /// IP. An account element with no children adds nothing.
        /// </summary>
        private void getAccounts()
        {
            m_Accounts = new List<Account>();
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + @"\XML\Accounts.xml");
            int Count = doc.DocumentElement.ChildNodes.Count;

            for (int i = 0; i < Count; i++)
            {
                int DomainCount = doc.DocumentElement.ChildNodes[i].ChildNodes.Count;
                for (int ii = 0; ii < DomainCount; ii++)
                {
                    String username=doc.DocumentElement.ChildNodes[i].Attributes["UserName"].Value;
                    String encryptedPassword=doc.DocumentElement.ChildNodes[i].Attributes["UniqueKey"].Value;
                    String serviceProvider=doc.DocumentElement.ChildNodes[i].Attributes["ServiceProvider"].Value;
                    String domainName=doc.DocumentElement.ChildNodes[i].ChildNodes[ii].Attributes["name"].Value;
                    // Convert.ToBoolean accepts only True or False text, in any case, which
                    // matches the isActive.ToString() value that newAccount and updateAccount
                    // write. Any other text throws.
                    bool isActive=Convert.ToBoolean(doc.DocumentElement.ChildNodes[i].ChildNodes[ii].Attributes["Active"].Value);
                    String accountGuid=doc.DocumentElement.ChildNodes[i].ChildNodes[ii].Attributes["guid"].Value;
                    String currentIP = doc.DocumentElement.ChildNodes[i].ChildNodes[ii].Attributes["currentIP"].Value;
                    Account account = new Account(username,encryptedPassword,domainName,isActive,serviceProvider,accountGuid,currentIP);
                    m_Accounts.Add(account);
                }
            }

        }

        /// <summary>
        /// Walks every active domain, contacts its provider when needed and logs each attempt. One
        /// domain failing does not stop the rest; it only makes the result false. IP must already
        /// have been set by refresh.
        /// </summary>
        public bool update()
        {
            int Count = m_Accounts.Count;
            bool isSuccessful = true;
            m_ErrorMessage = new List<string>();
            for (int i = 0; i < Count; i++)
            {
                if (m_Accounts[i].IsActive)
                {
                    String serviceProvider = m_Accounts[i].ServiceProvider;
                    // This sentinel stays in place when nothing was sent, and that keeps the
                    // history entry below from being written.
                    String ReturnValue= "Not Updated";
                    try
                    {
                        // This provider is contacted on every pass, whatever the IP. Setting
                        // CurrentIP straight after makes the next comparison false, so its result
                        // is logged but Accounts.xml is not rewritten for it.
                        if (serviceProvider == "DHIS")
                        {
                            ReturnValue = m_Services.updateDHIS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            m_Accounts[i].CurrentIP = IP;
                        }
                        if (m_Accounts[i].CurrentIP != IP)
                        {
                            if (serviceProvider == "ZoneEdit")
                            {
                                ReturnValue = m_Services.updateZoneEdit(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "DynDns")
                            {
                                ReturnValue = m_Services.updateDynDNS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "SelfHost")
                            {
                                ReturnValue = m_Services.updateSelfHost(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "Quint NS")
                            {
                                ReturnValue = m_Services.updateQuint(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "MyDyn.de")
                            {
                                ReturnValue = m_Services.updateMyDyn(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "OpenDNS")
                            {
                                ReturnValue = m_Services.updateOpenDNS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "easyDNS")
                            {
                                ReturnValue = m_Services.updateEasyDNS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "ChangeIP")
                            {
                                ReturnValue = m_Services.updateChangeIP(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "Loopia")
                            {
                                ReturnValue = m_Services.updateLoopia(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "DtDNS")
                            {
                                ReturnValue = m_Services.updateDtDNS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "mtgsy.net")
                            {
                                ReturnValue = m_Services.updateMtgsy(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "DNSMadeEasy")
                            {
                                ReturnValue = m_Services.updateDNSMadeEasy(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "Gradwell")
                            {
                                ReturnValue = m_Services.updateGradwell(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "Impulso")
                            {
                                ReturnValue = m_Services.updateImpulso(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "DNSExit")
                            {
                                ReturnValue = m_Services.updateDNSExit(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "Enom")
                            {
                                ReturnValue = m_Services.updateEnom(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            else if (serviceProvider == "DnsPark")
                            {
                                ReturnValue = m_Services.updateDnsPark(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, IP);
                            }
                            // This line is reached even when the provider string matches none of
                            // the branches. In that case the new IP is still stored and saved
                            // although nothing was sent, and because ReturnValue is unchanged no
                            // history entry appears.
                            m_Accounts[i].CurrentIP = IP;
                            // The account's own values are passed back, so updateAccount only
                            // changes the stored IP. The loop index i is also the position in
                            // m_Accounts that updateAccount uses to find the XML nodes.
                            updateAccount(m_Accounts[i].UserName, m_Accounts[i].DomainName, m_Accounts[i].Password, i, true, serviceProvider, m_Accounts[i].AccountGuid,IP);
                        }

                        //Historie opdateer
                        XmlDocument document = new XmlDocument();
                        if (ReturnValue != "Not Updated")
                        {
                            document.Load(Application.StartupPath + @"\XML\History.xml");
                            XmlElement docE = document.DocumentElement;
                            string currentXML = docE.InnerXml;
                            // Appending by reassigning InnerXml reparses the whole history each
                            // time. Attribute values are escaped. Any ']]>' in the provider reply
                            // is split across two CDATA sections so the text survives, and
                            // getHistory reads it back whole through InnerText. The date is day,
                            // month and year joined by ' - ', without leading zeros.
                            docE.InnerXml = currentXML + @"<item domainName=""" + SecurityElement.Escape(m_Accounts[i].DomainName) +
                                            @""" ip=""" + SecurityElement.Escape(m_CurrentIP) + @""" date=""" + System.DateTime.Today.Day.ToString() + " - " + System.DateTime.Today.Month.ToString() + " - " + System.DateTime.Today.Year.ToString() +
                                            @""">" + "<![CDATA[" + ReturnValue.Replace("]]>", "]]]]><![CDATA[>") + "]]>" + "</item>";
                            document.Save(Application.StartupPath + @"\XML\History.xml");
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception ends only this domain's attempt, and the loop moves on to
                        // the next domain.
                        isSuccessful = false;
                        m_ErrorMessage.Add(e.Message);
                        //Historie opdateer
                        ReturnValue = e.ToString();
                        XmlDocument document = new XmlDocument();
                        document.Load(Application.StartupPath + @"\XML\History.xml");
                        XmlElement docE = document.DocumentElement;
                        string currentXML = docE.InnerXml;
                        docE.InnerXml = currentXML + @"<item domainName=""" + SecurityElement.Escape(m_Accounts[i].DomainName) +
                                            @""" ip=""" + SecurityElement.Escape(m_CurrentIP) + @""" date=""" + System.DateTime.Today.Day.ToString() + " - " + System.DateTime.Today.Month.ToString() + " - " + System.DateTime.Today.Year.ToString() +
                                            @""">" + "<![CDATA[" + ReturnValue.Replace("]]>", "]]]]><![CDATA[>") + "]]>" + "</item>";
                        document.Save(Application.StartupPath + @"\XML\History.xml");
                    }
                }
            }
            return isSuccessful;
        }

        /// <summary>
        /// Rebuilds the five columns, then adds one row per history item in file order: its index,
        /// IP, domain, date and reply text.
        /// </summary>
        public void getHistory(ref ListView lstHistory,ref ProgressBar pgbHistory)
        {
            ColumnHeader header = new ColumnHeader();
            header.Text = "#";
            ColumnHeader header1 = new ColumnHeader();
            header1.Text = "IP Address";
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = "Domain";
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = "Date";
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = "Return Message";

            header.Width = 30;
            header1.Width = 100;
            header2.Width = 120;
            header3.Width = 80;
            header4.Width = 200;
            lstHistory.Columns.Clear();
            lstHistory.Items.Clear();
            lstHistory.Columns.AddRange(new ColumnHeader[] { header,header1, header2, header3, header4 });

            XmlDocument document = new XmlDocument();
            document.Load(Application.StartupPath + @"\XML\History.xml");
            pgbHistory.Maximum = 100;
            // Progress uses a 0 to 100 scale. iValue is one percent of the item count, and the bar
            // steps once each time the row index passes the next multiple of it. With 500 items
            // iValue is 5, so steps come at rows 6, 11, 16 and so on. With 50 items iValue is 0.5,
            // so it steps on every row from 1 and reaches 49.
            double iValue = (0.01 * document.DocumentElement.ChildNodes.Count);
            double iTest = iValue;
            m_BisHistoryBusy = true;
            for (int i = 0; i < document.DocumentElement.ChildNodes.Count; i++)
            {
                // Checked once per row. Stop can only take effect because DoEvents below lets the
                // UI handle clicks during the loop. A Stop made while no load is running stays
                // pending and ends the next load at its first row.
                if (m_BStop)
                {
                    m_BisHistoryBusy = false;
                    break;
                }

                // Every item must carry ip, domainName and date attributes, or this throws.
                // InnerText joins the CDATA pieces that update wrote.
                string[] item = { i.ToString(), document.DocumentElement.ChildNodes[i].Attributes["ip"].Value, document.DocumentElement.ChildNodes[i].Attributes["domainName"].Value, document.DocumentElement.ChildNodes[i].Attributes["date"].Value, document.DocumentElement.ChildNodes[i].InnerText };
                ListViewItem litem = new ListViewItem(item);

                lstHistory.Items.Add(litem);
                if (i > iTest)
                {
                    pgbHistory.Increment(1);
                    iTest += iValue;
                }
                Application.DoEvents();
            }
            // Cleared whether the loop stopped early or ran to the end.
            m_BStop = false;
        }

        /// <summary>
        /// Replaces the whole document with an empty History root. The file is loaded first, so a
        /// missing file throws instead of being created.
        /// </summary>
        public void clearHistory()
        {
            XmlDocument document = new XmlDocument();
            document.Load(Application.StartupPath + @"\XML\History.xml");
            document.InnerXml = "<History></History>";
            document.Save(Application.StartupPath + @"\XML\History.xml");
        }

        /// <summary>
        /// Fetches the public IP as plain text. It tries one lookup address and, if that request
        /// fails for any reason, a second one; each request waits at most 5000 milliseconds.
        /// Returns false, with the message in ErrorMessage, when both fail or the proxy setup
        /// throws.
        /// </summary>
        public bool refresh() 
        {
            bool isSuccessful = true;
            m_ErrorMessage = new List<string>();
            try
            {
                String whatIsMyIp = "http://www.whatismyip.com/automation/n09230945.asp";
                String myIp = "http://www.ipcheck.example/myip.php";
                WebRequest req;
                WebResponse resp;
                IWebProxy webProxy = null;
                if (m_Settings.UseProxy)
                {
                    ICredentials cred;
                    // Settings leaves DomainName null when its attribute is empty, so that case
                    // gets a credential without a domain.
                    if (m_Settings.DomainName == null)
                    {
                        cred = new NetworkCredential(m_Settings.UserName, m_Settings.Password);
                    }
                    else
                    {
                        cred = new NetworkCredential(m_Settings.UserName, m_Settings.Password, m_Settings.DomainName);
                    }
                    // The proxy address is built as address:port text. The true argument bypasses
                    // the proxy for local addresses.
                    webProxy = new WebProxy(m_Settings.ProxyAddress + ":" + m_Settings.Port, true, null, cred);
                }
                req = WebRequest.Create(myIp);
                req.Proxy = webProxy;
                req.Timeout = 5000;
                try
                {
                    resp = req.GetResponse();
                }
                catch (Exception)
                {
                    req = WebRequest.Create(whatIsMyIp);
                    req.Proxy = webProxy;
                    req.Timeout = 5000;
                    resp = req.GetResponse();
                }
                using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                {
                    // The whole response body is stored untrimmed, and update compares and saves
                    // exactly this text.
                    m_CurrentIP = sr.ReadToEnd();
                }
                
            }
            catch (Exception ex)
            {
                isSuccessful = false;
                m_ErrorMessage.Add(ex.Message);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Finds the account element by the in-memory user name, re-encrypted password and provider
        /// of the entry at index, and finds its domain by guid. It then overwrites both with the
        /// arguments. Matching on UniqueKey works because Encrypt returns the same text for the
        /// same input. Changing the user, password or provider rewrites the shared parent element,
        /// so every domain under it is affected, while m_Accounts keeps the old values.
        /// </summary>
        public void updateAccount(string username,string domainname,string password,int index,bool isActive,string serviceProvider,string accountGuid,string accountIP)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Application.StartupPath + @"\XML\Accounts.xml");
            XmlNode selectedNode = document.SelectSingleNode(@"/Accounts/Account[@UserName='" + m_Accounts[index].UserName + @"' and @UniqueKey='" + m_Utils.Encrypt(m_Accounts[index].Password) + @"' and @ServiceProvider='" + m_Accounts[index].ServiceProvider + @"']");
            XmlNode childNode = selectedNode.SelectSingleNode(@"domain[@guid='" + m_Accounts[index].AccountGuid +@"']");

            selectedNode.Attributes["UserName"].Value = username;
            selectedNode.Attributes["UniqueKey"].Value = m_Utils.Encrypt(password);
            selectedNode.Attributes["ServiceProvider"].Value = serviceProvider;

            childNode.Attributes["name"].Value = domainname;
            childNode.Attributes["Active"].Value = isActive.ToString();
            childNode.Attributes["currentIP"].Value = accountIP;
            document.Save(Application.StartupPath + @"\XML\Accounts.xml");
        }

        /// <summary>
        /// Returns false with a message when the same user, domain and provider already exist in
        /// m_Accounts, which holds the entries read at construction. Otherwise it writes the domain
        /// and returns true; file errors throw. The new domain is not added to m_Accounts.
        /// </summary>
        public bool newAccount(string username, string domainname, string password, bool isActive, string serviceProvider)
        {
            bool isSuccessful = true;
            m_ErrorMessage = new List<string>();
            for (int i = 0; i < m_Accounts.Count; i++)
            {
                if (username == m_Accounts[i].UserName && domainname == m_Accounts[i].DomainName && serviceProvider == m_Accounts[i].ServiceProvider)
                {
                    m_ErrorMessage.Add("Cannot add account because a similar account already exists.");
                    return false;
                }
            }

            // A match on user, password and provider means these credentials already have an
            // account element. In that case the domain is attached under it instead of creating a
            // second element.
            bool FindAccount = false;
            for (int i = 0; i<m_Accounts.Count; i++)
            {
                if (username == m_Accounts[i].UserName && password == m_Accounts[i].Password && serviceProvider == m_Accounts[i].ServiceProvider)
                {
                    FindAccount = true;
                    break;
                }
            }


            XmlDocument document = new XmlDocument();
            document.Load(Application.StartupPath + @"\XML\Accounts.xml");
            // updateAccount and deleteAccount later use this guid to find the domain element.
            Guid accountGuid = Guid.NewGuid();
            XmlNode selectedNode;
            string newItem;

            //Check for existing account
            if (FindAccount)
            {
                selectedNode = document.SelectSingleNode(@"/Accounts/Account[@UserName='" + username + @"' and @UniqueKey='" + m_Utils.Encrypt(password) + @"' and @ServiceProvider='" + serviceProvider + @"']");
                XmlNode dNode = selectedNode;
                string currentXML = dNode.InnerXml;
                dNode.InnerXml = currentXML + @"<domain guid=""" + accountGuid.ToString() + @""" currentIP=""0.0.0.0"" name=""" + SecurityElement.Escape(domainname) + @""" Active=""" + isActive.ToString() + @""" />";
            }
            else //New account
            {
                // The same domain markup is wrapped in a new account element, which carries the
                // encrypted password as UniqueKey.
                newItem = @"<Account UserName=""" + SecurityElement.Escape(username) + @""" ServiceProvider=""" + serviceProvider + @""" UniqueKey=""" + m_Utils.Encrypt(password) + @"""><domain guid=""" + accountGuid.ToString() + @""" currentIP=""0.0.0.0"" name=""" + SecurityElement.Escape(domainname) + @""" Active=""" + isActive.ToString() + @""" /></Account>";
                document.DocumentElement.InnerXml += newItem;
            }
            document.Save(Application.StartupPath + @"\XML\Accounts.xml");
            return isSuccessful;
        }

        /// <summary>
        /// Removes the domain at index from its account element and, if that leaves the element
        /// empty, removes the element too. Both removals delete the exact markup text, so every
        /// identical copy of it in the searched text goes as well. m_Accounts is not changed, so
        /// indices keep referring to the list read at construction.
        /// </summary>
        public void deleteAccount(int index)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Application.StartupPath + @"\XML\Accounts.xml");
            XmlNode selectedNode = document.SelectSingleNode(@"/Accounts/Account[@UserName='" + m_Accounts[index].UserName + @"' and @UniqueKey='" + m_Utils.Encrypt(m_Accounts[index].Password) + @"' and @ServiceProvider='" + m_Accounts[index].ServiceProvider + @"']");
            XmlNode childNode = selectedNode.SelectSingleNode(@"domain[@guid='" + m_Accounts[index].AccountGuid + @"']");
            string xmlToRemove = childNode.OuterXml;
            selectedNode.InnerXml = selectedNode.InnerXml.Replace(xmlToRemove, "");
            document.Save(Application.StartupPath + @"\XML\Accounts.xml");

            //Check of dit die laaste domain in die acount is
            document.Load(Application.StartupPath + @"\XML\Accounts.xml");
            // The saved file is reloaded and the account element looked up again, so its child
            // count reflects the removal.
            selectedNode = document.SelectSingleNode(@"/Accounts/Account[@UserName='" + m_Accounts[index].UserName + @"' and @UniqueKey='" + m_Utils.Encrypt(m_Accounts[index].Password) + @"' and @ServiceProvider='" + m_Accounts[index].ServiceProvider + @"']");
            if (selectedNode.ChildNodes.Count == 0)
            {
                // The empty element's markup is cut out of the whole document's text, and the
                // result is reparsed before saving.
                document.InnerXml = document.InnerXml.Replace(selectedNode.OuterXml, "");
                document.Save(Application.StartupPath + @"\XML\Accounts.xml");
            }
        }

        public string IP
        {
            get{ return m_CurrentIP; }
        }

        public List<string> ErrorMessage
        {
            get { return m_ErrorMessage; }
        }

        public List<Account> Accounts
        {
            get { return m_Accounts; }
        }

        /// <summary>
        /// Downloads an information page using the same proxy settings as refresh. On success the
        /// page text becomes the only item of ErrorMessage, so callers read the result there. On
        /// failure that list holds the exception message and the method returns false.
        /// </summary>
        public bool getInfo()
        {
            bool isSuccessful = true;
            m_ErrorMessage = new List<string>();
            try
            {
                String HtmlFiles = "http://www.updater-vendor.example/information/info.html";
                IWebProxy webProxy = null;
                if (m_Settings.UseProxy)
                {
                    ICredentials cred;
                    if (m_Settings.DomainName == null)
                    {
                        cred = new NetworkCredential(m_Settings.UserName, m_Settings.Password);
                    }
                    else
                    {
                        cred = new NetworkCredential(m_Settings.UserName, m_Settings.Password, m_Settings.DomainName);
                    }
                    webProxy = new WebProxy(m_Settings.ProxyAddress + ":" + m_Settings.Port, true, null, cred);
                }
                HttpWebRequest Req = (HttpWebRequest)WebRequest.Create(HtmlFiles);
                Req.Method = "GET";
                Req.Proxy = webProxy;
                Req.ContentType = "text/html; charset=utf-8";
                Req.UserAgent = "QuaviLia-DDNS Updater-1.0";
                Req.ContentLength = 0;
                Req.Accept = "*/*";
                HttpWebResponse Res = (HttpWebResponse)Req.GetResponse();
                using (StreamReader StreamIn = new StreamReader(Res.GetResponseStream()))
                {
                    m_ErrorMessage.Add(StreamIn.ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                isSuccessful = false;
                m_ErrorMessage.Add(ex.Message);
            }
            return isSuccessful;
        }

        public Services DNSServices { get { return m_Services; } }

        public bool IsHistoryBusy
        {
            get { return m_BisHistoryBusy; }
            set { m_BisHistoryBusy = value; }
        }

        /// <summary>
        /// Only raises the flag; the running getHistory loop sees it on its next row.
        /// </summary>
        public void Stop()
        {
            m_BStop = true;
        }
    }
}
