/*
 * Keeps the list of dynamic DNS entries read from XML\Accounts.xml under the application folder,
 * finds the machine's public address over HTTP and pushes that address to each entry's provider
 * through a Services object built from the same Settings. refresh must run before update or
 * newAccount, because both read IP and only refresh sets it. update walks the accounts and calls
 * the provider method chosen by the ServiceProvider string. It then writes the new address back to
 * Accounts.xml and appends a result item to History.xml. ErrorMessage is replaced at the start of
 * update, refresh, newAccount and getInfo, so it describes only the latest of those calls.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using DDNS_Update.Classes;

namespace DDNSUpdateService
{
    public class Address
    {
        /// <summary>
        /// Raw response body from the last successful refresh, and null until then. It is sent to
        /// providers, stored as each domain's currentIP and written into history items.
        /// </summary>
        String m_CurrentIP;
        Settings m_Settings;
        /// <summary>
        /// Holds one entry per domain element, in file order. The index arguments of updateAccount
        /// and deleteAccount are positions in this list, and only the constructor fills it.
        /// </summary>
        List<Account> m_Accounts;
        Utils m_Utils;
        List<String> m_ErrorMessage; 
        Services m_Services;
        


        /// <summary>
        /// Accounts.xml is read immediately, so a missing or malformed file makes construction
        /// throw.
        /// </summary>
        public Address(Settings settings)
        {
            m_Settings = settings;
            m_Utils = new Utils();
            getAccounts();
            m_Services = new Services(settings);
        }

        /// <summary>
        /// Flattens the two-level file. Each Account element supplies the login, stored key and
        /// provider, and each of its domain children becomes its own Account object carrying those
        /// shared values. For example, an Account element with two domain children yields two list
        /// entries with equal credentials. Every attribute read here must be present: a missing one
        /// makes the Attributes indexer return null, and .Value then throws.
        /// </summary>
        private void getAccounts()
        {
            m_Accounts = new List<Account>();
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.StartupPath+"\\XML\\Accounts.xml");

            int cnt = xDoc.DocumentElement.ChildNodes.Count;

            for (int i = 0; i < cnt; i++)
            {
                int cnt2 = xDoc.DocumentElement.ChildNodes[i].ChildNodes.Count;
                string username = xDoc.DocumentElement.ChildNodes[i].Attributes["UserName"].Value;
                string uniquekey = xDoc.DocumentElement.ChildNodes[i].Attributes["UniqueKey"].Value;
                string serviceprovider = xDoc.DocumentElement.ChildNodes[i].Attributes["ServiceProvider"].Value;

                for (int j = 0; j < cnt2; j++)
                {
                    string domainname = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].Attributes["name"].Value;
                    // Convert.ToBoolean accepts "True" or "False" in any case, which is what
                    // bool.ToString writes in updateAccount and newAccount. Any other text throws
                    // FormatException.
                    Boolean isActive = Convert.ToBoolean(xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].Attributes["Active"].Value);
                    string accountGuid = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].Attributes["guid"].Value;
                    string currentIp = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].Attributes["currentIP"].Value;
                    // The stored key is passed in unchanged, because Account runs it through
                    // Utils.Decrypt itself.
                    Account newAccount = new Account(username, uniquekey, domainname, isActive, serviceprovider, accountGuid, currentIp);
                    m_Accounts.Add(newAccount);
                }
            }
            
        }        

        /// <summary>
        /// Returns false if any account threw. The loop carries on after a failure, so later
        /// accounts are still tried and every message is collected in ErrorMessage.
        /// </summary>
        public Boolean update()
        {
            int accCnt = m_Accounts.Count;
            Boolean result = true;

            m_ErrorMessage = new List<string>();

            for (int i = 0; i < accCnt; i++)
            {
                
                // Inactive entries are skipped entirely: no provider call, no file write and no
                // history item.
                if (m_Accounts[i].IsActive)
                {
                    // This sentinel text means no history item is written below unless a provider
                    // call replaces it.
                    string updateStatus = "Not Updated";

                    try
                    {
                        /////////DHIS//////////
                        if (m_Accounts[i].ServiceProvider == "DHIS")
                        {
                            // This provider is called on every pass, whether or not the address
                            // changed. CurrentIP is set to IP right after the call, so the
                            // comparison below is false for these entries and their currentIP in
                            // Accounts.xml is not rewritten.
                            updateStatus = m_Services.updateDHIS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);
                            m_Accounts[i].CurrentIP = this.IP;
                        }                            

                        if (m_Accounts[i].CurrentIP != this.IP)//if current ip isn't the same for the account run these
                        {
                            ////////ZONEEDIT//////////
                            if (m_Accounts[i].ServiceProvider == "ZoneEdit")
                                updateStatus = m_Services.updateZoneEdit(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            ////////DYNDNS//////////
                            else if (m_Accounts[i].ServiceProvider == "DynDns")
                                updateStatus = m_Services.updateDynDNS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            ////////SELFHOST//////////
                            else if (m_Accounts[i].ServiceProvider == "SelfHost")
                                updateStatus = m_Services.updateSelfHost(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            ////////QUINT//////////
                            else if (m_Accounts[i].ServiceProvider == "Quint NS")
                                updateStatus = m_Services.updateQuint(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            ////////MyDyn.de//////////
                            else if (m_Accounts[i].ServiceProvider == "MyDyn.de")
                                updateStatus = m_Services.updateMyDyn(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            //////////OpenDNS////////////
                            else if (m_Accounts[i].ServiceProvider == "OpenDNS")
                                updateStatus = m_Services.updateOpenDNS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            ////////eazyDNS//////////
                            else if (m_Accounts[i].ServiceProvider == "easyDNS")
                                updateStatus = m_Services.updateEasyDNS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            ///////////CHANGE IP/////////////////
                            else if (m_Accounts[i].ServiceProvider == "ChangeIP")
                                updateStatus = m_Services.updateChangeIP(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            //////LOOPIA//////
                            else if (m_Accounts[i].ServiceProvider == "Loopia")
                                updateStatus = m_Services.updateLoopia(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            ////DtDns///
                            else if (m_Accounts[i].ServiceProvider == "DtDNS")
                                updateStatus = m_Services.updateDtDNS(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            ///mtgsy///
                            else if (m_Accounts[i].ServiceProvider == "mtgsy.net")
                                updateStatus = m_Services.updateMtgsy(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            //DNS Made Easy
                            else if (m_Accounts[i].ServiceProvider == "DNSMadeEasy")
                                updateStatus = m_Services.updateDNSMadeEasy(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            //Gradwell
                            else if (m_Accounts[i].ServiceProvider == "Gradwell")
                                updateStatus = m_Services.updateGradwell(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            //Impulso
                            else if (m_Accounts[i].ServiceProvider == "Impulso")
                                updateStatus = m_Services.updateImpulso(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            //DNSExit
                            else if (m_Accounts[i].ServiceProvider == "DNSExit")
                                updateStatus = m_Services.updateDNSExit(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            //Enom
                            else if (m_Accounts[i].ServiceProvider == "Enom")
                                updateStatus = m_Services.updateEnom(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);

                            //DNS PARK
                            else if (m_Accounts[i].ServiceProvider == "DnsPark")
                                updateStatus = m_Services.updateDnsPark(m_Accounts[i].UserName, m_Accounts[i].Password, m_Accounts[i].DomainName, this.IP);


                            // Runs for any provider string, including one that no branch above
                            // matched, so the new address is recorded even when no update call was
                            // made. updateAccount uses index i to find the existing element and
                            // rewrites it with the same login, password, provider and guid.
                            m_Accounts[i].CurrentIP = this.IP;
                            //update the IP in the Accounts if it is changed
                            updateAccount(m_Accounts[i].UserName, m_Accounts[i].DomainName, m_Accounts[i].Password, i, true, m_Accounts[i].ServiceProvider, m_Accounts[i].AccountGuid, this.IP);

                        }

                        //update the History
                        XmlDocument xDoc = new XmlDocument();

                        // A history item is added only when a provider call set a status, which
                        // keeps unchanged-address passes out of the history.
                        if (updateStatus != "Not Updated")
                        {
                            // History.xml is loaded, appended to and saved once per updated entry,
                            // so the file must already exist with a root element.
                            xDoc.Load(Application.StartupPath + "\\XML\\History.xml");
                            XmlElement xRoot = xDoc.DocumentElement;

                            xRoot.AppendChild(createHistoryItem(xDoc, m_Accounts[i].DomainName, updateStatus));
                            xDoc.Save(Application.StartupPath + "\\XML\\History.xml");
                        }



                    }

                    catch (Exception ex)
                    {
                        // Any exception from the provider call, updateAccount or the history write
                        // lands here. The short message goes to ErrorMessage, and the full
                        // exception text becomes the history entry's status.
                        result = false;
                        m_ErrorMessage.Add(ex.Message);
                        updateStatus = ex.ToString();

                        //update the History
                        XmlDocument xDoc = new XmlDocument();
                        // If History.xml cannot be loaded here, this exception is not caught and
                        // leaves update.
                        xDoc.Load(Application.StartupPath + "\\XML\\History.xml");

                        XmlElement xRoot = xDoc.DocumentElement;

                        xRoot.AppendChild(createHistoryItem(xDoc, m_Accounts[i].DomainName, updateStatus));
                        xDoc.Save(Application.StartupPath + "\\XML\\History.xml");
                    }
                }
            }

            return result;
        }



        /// <summary>
        /// Builds an item element with domainName, ip and date attributes and the status as its
        /// text; the caller appends it. The ip value comes from m_CurrentIP, not from the account,
        /// so it is the address from the last refresh. The date joins day, month and year with " -
        /// " and no zero padding, so a single-digit day or month shows one digit.
        /// </summary>
        private XmlElement createHistoryItem(XmlDocument xDoc, string domainName, string status)
        {
            XmlElement item = xDoc.CreateElement("item");
            item.SetAttribute("domainName", domainName);
            item.SetAttribute("ip", m_CurrentIP);
            item.SetAttribute("date", DateTime.Today.Day.ToString() + " - " + DateTime.Today.Month.ToString() + " - " + DateTime.Today.Year.ToString());
            item.AppendChild(xDoc.CreateTextNode(status));
            return item;
        }

        /// <summary>
        /// Rebuilds the list view from scratch. Columns and rows are cleared, five columns are
        /// added, and each child of the History root becomes one row in file order, numbered from
        /// 0. Each child must carry ip, domainName and date attributes, or the lookup throws.
        /// </summary>
        public void getHistory(ref ListView lstHistory)
        {
            ColumnHeader No = new ColumnHeader();
            No.Text = "#";

            ColumnHeader colIp = new ColumnHeader();
            colIp.Text = "IP Address";

            ColumnHeader colDomain = new ColumnHeader();
            colDomain.Text = "Domain";

            ColumnHeader colDate = new ColumnHeader();
            colDate.Text = "Date";

            ColumnHeader colMsg = new ColumnHeader();
            colMsg.Text = "Return Message";

            No.Width = 30;
            colIp.Width = 100;
            colDomain.Width = 120;
            colDate.Width = 80;
            colMsg.Width = 200;

            lstHistory.Columns.Clear();
            lstHistory.Items.Clear();
            lstHistory.Columns.AddRange(new ColumnHeader[] { No, colIp, colDomain, colDate, colMsg});

            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.StartupPath+"\\XML\\History.xml");

            int cnt = xDoc.DocumentElement.ChildNodes.Count;

            for (int i = 0; i < cnt; i++)
            {
                ListViewItem lstItem = new ListViewItem(new String[]{ i.ToString(),
                    xDoc.DocumentElement.ChildNodes[i].Attributes["ip"].Value,
                    xDoc.DocumentElement.ChildNodes[i].Attributes["domainName"].Value,
                    xDoc.DocumentElement.ChildNodes[i].Attributes["date"].Value,
                    xDoc.DocumentElement.ChildNodes[i].InnerText});

                lstHistory.Items.Add(lstItem);
            }
        }

        /// <summary>
        /// Loads the file first, so it must exist and parse. The whole content is then replaced
        /// with an empty History root and saved.
        /// </summary>
        public void clearHistory()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.StartupPath+"\\XML\\History.xml");

            xDoc.InnerXml = "<History></History>";

            xDoc.Save(Application.StartupPath+"\\XML\\History.xml");
        }

        /// <summary>
        /// Returns false and puts the message in ErrorMessage when neither address answers. In that
        /// case m_CurrentIP keeps its previous value.
        /// </summary>
        public Boolean refresh()
        {
            Boolean result = true;
            m_ErrorMessage = new List<string>();
            
            try
            {
                //sets the address that is used for ip resolution
                string addressIp = "http://www.whatismyip.com/automation/n09230945.asp";
                string addressIp2 = "http://www.myip.example/myip.php";

                //for proxy server
                IWebProxy proxy = null;

                // The proxy is built only when it is enabled in Settings. Otherwise the requests
                // carry a null proxy and go out directly.
                if (m_Settings.UseProxy)
                {
                    ICredentials credentials;

                    // Settings leaves DomainName null when its attribute is empty, which selects
                    // the two-part credential. Otherwise the domain is passed as well.
                    if (m_Settings.DomainName == null)
                        credentials = new NetworkCredential(m_Settings.UserName, m_Settings.Password);                    
                    else
                        credentials = new NetworkCredential(m_Settings.UserName, m_Settings.Password, m_Settings.DomainName);

                    // Address and port are joined as text; for example, "host" and "8080" give
                    // "host:8080". The true argument bypasses the proxy for local addresses.
                    proxy = new WebProxy(m_Settings.ProxyAddress + ":" + m_Settings.Port, true, null, credentials);
                }

                //sets the request, via proxy if set in the view
                

                WebRequest request = WebRequest.Create(addressIp2);

                request.Proxy = proxy;
                request.Timeout = 5000; //milliseconds
                
                WebResponse response;

                // The second address is tried first. Any exception, including the 5-second
                // timeout, falls back to the first address with the same proxy and timeout, and a
                // failure there goes to the outer catch. The whole response body, whatever it
                // contains, becomes m_CurrentIP without trimming or parsing.
                try
                {
                    response = request.GetResponse();
                }

                catch (Exception)
                {
                    request = WebRequest.Create(addressIp);

                    request.Proxy = proxy;
                    request.Timeout = 5000; //milliseconds
                    response = request.GetResponse();
                }
                

                // Get the stream containing content returned by the server
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    // Read content
                    m_CurrentIP = sr.ReadToEnd();
                }

            }

            catch (Exception ex)
            {
                result = false;
                m_ErrorMessage.Add(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Finds the Account element from the values held in m_Accounts[index] (user name,
        /// Utils.Encrypt of the password and provider) and finds its domain child by guid, then
        /// overwrites both with the arguments. The key match succeeds only when Encrypt returns the
        /// same text the file holds. User name, key and provider sit on the shared Account element,
        /// so changing them here changes them for every other domain under it. If no element
        /// matches, SelectSingleNode returns null and the next lookup throws.
        /// </summary>
        public void updateAccount(string username, string domainname, string password, int index, Boolean isActive, string serviceProvider, string accountGuid, string accountIP)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.StartupPath + "\\XML\\Accounts.xml");

            XmlNode accountNode = xDoc.SelectSingleNode("/Accounts/Account[@UserName='" + m_Accounts[index].UserName + "' and @UniqueKey='" + m_Utils.Encrypt(m_Accounts[index].Password)+ "' and @ServiceProvider='" + m_Accounts[index].ServiceProvider + "']");
            XmlNode domainNode = accountNode.SelectSingleNode("domain[@guid='" + m_Accounts[index].AccountGuid + "']");

            accountNode.Attributes["UserName"].Value = username;
            accountNode.Attributes["UniqueKey"].Value = m_Utils.Encrypt(password);
            accountNode.Attributes["ServiceProvider"].Value = serviceProvider;

            domainNode.Attributes["name"].Value = domainname;
            domainNode.Attributes["Active"].Value = isActive.ToString();
            domainNode.Attributes["currentIP"].Value = accountIP;

            xDoc.Save(Application.StartupPath + "\\XML\\Accounts.xml");

        }

        /// <summary>
        /// Returns false with a message when the same user name, domain and provider are already
        /// listed. Otherwise it writes a new domain element and returns true. m_Accounts is not
        /// changed, so the new entry shows in Accounts only after a new Address is built.
        /// </summary>
        public Boolean newAccount(string username, string domainname, string password, Boolean isActive, string serviceProvider)
        {
            Boolean result = true;
            m_ErrorMessage = new List<string>();

            for (int i = 0; i < m_Accounts.Count; i++)
            {
                if ((username == m_Accounts[i].UserName) && (domainname == m_Accounts[i].DomainName) && (serviceProvider == m_Accounts[i].ServiceProvider))
                {
                    m_ErrorMessage.Add("Cannot add account because a similar account already exists.");
                    return false;
                }
            }

            Boolean passMatch = false;

            // A login with the same user, password and provider means the domain joins that
            // existing Account element. For example, adding a second domain for a known login
            // appends a second domain child instead of creating a new Account element.
            for (int i = 0; i < m_Accounts.Count; i++)
            {
                if ((username == m_Accounts[i].UserName) && (password == m_Accounts[i].Password) && (serviceProvider == m_Accounts[i].ServiceProvider))
                {
                    passMatch = true;
                    break;
                }
            }

            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.StartupPath + "\\XML\\Accounts.xml");

            //generate a new Guid for account
            Guid accountGuid = Guid.NewGuid();

            // The fresh guid is what updateAccount and deleteAccount later use to find this
            // domain. Storing the current IP means the next update contacts the provider only
            // after the address changes.
            XmlElement domain = xDoc.CreateElement("domain");
            domain.SetAttribute("guid", accountGuid.ToString());
            domain.SetAttribute("currentIP", this.IP);
            domain.SetAttribute("name", domainname);
            domain.SetAttribute("Active", isActive.ToString());

            if (passMatch)
            {
                // This lookup matches on Encrypt(password), while the loop above compared the
                // plain passwords held in m_Accounts.
                XmlNode accountNode = xDoc.SelectSingleNode("/Accounts/Account[@UserName='" + username + "' and @UniqueKey='" + m_Utils.Encrypt(password) + "' and @ServiceProvider='" + serviceProvider + "']");
                accountNode.AppendChild(domain);
            }

            
            else
            {
                    
                XmlElement account = xDoc.CreateElement("Account");
                account.SetAttribute("UserName", username);
                account.SetAttribute("ServiceProvider", serviceProvider);
                account.SetAttribute("UniqueKey", m_Utils.Encrypt(password));
                account.AppendChild(domain);
                xDoc.DocumentElement.AppendChild(account);
            }

            xDoc.Save(Application.StartupPath + "\\XML\\Accounts.xml");

            

            return result;
        }

        /// <summary>
        /// Removes the domain element for m_Accounts[index] by cutting its markup text out of the
        /// parent's InnerXml, then saves, reloads and looks the Account element up again. If that
        /// element has no children left, it is cut from the whole document the same way and the
        /// file is saved again. For example, a login with two domains keeps its Account element
        /// after one deletion and loses it after the second.
        /// </summary>
        public void deleteAccount(int index)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.StartupPath + "\\XML\\Accounts.xml");
            XmlNode accountNode = xDoc.SelectSingleNode("/Accounts/Account[@UserName='" + m_Accounts[index].UserName + "' and @UniqueKey='" + m_Utils.Encrypt(m_Accounts[index].Password) + "' and @ServiceProvider='" + m_Accounts[index].ServiceProvider + "']");

            //delete the domain found
            XmlNode domainNode = accountNode.SelectSingleNode("domain[@guid='" + m_Accounts[index].AccountGuid + "']");
            string del = domainNode.OuterXml;
            accountNode.InnerXml = accountNode.InnerXml.Replace(del, "");

            xDoc.Save(Application.StartupPath + "\\XML\\Accounts.xml");

            xDoc.Load(Application.StartupPath + "\\XML\\Accounts.xml");
            accountNode = xDoc.SelectSingleNode("/Accounts/Account[@UserName='" + m_Accounts[index].UserName + "' and @UniqueKey='" + m_Utils.Encrypt(m_Accounts[index].Password) + "' and @ServiceProvider='" + m_Accounts[index].ServiceProvider + "']");

            //check if there are any remaining domains, if not, then delete the account as well

            if (accountNode.ChildNodes.Count == 0)
            {
                del = accountNode.OuterXml;
                xDoc.InnerXml = xDoc.InnerXml.Replace(del, "");

                xDoc.Save(Application.StartupPath + "\\XML\\Accounts.xml");

            }

        }


        /*********************************************************************************/
        //Properties
        /*********************************************************************************/
        public String IP
        {
            get
            {
                return m_CurrentIP;
            }
        }

        /// <summary>
        /// Null until update, refresh, newAccount or getInfo has run, and replaced by each of them.
        /// </summary>
        public List<String> ErrorMessage
        {
            get
            {
                return m_ErrorMessage;
            }
        }

        /// <summary>
        /// Returns the list itself, so changes the caller makes to it affect later update calls and
        /// the meaning of indices.
        /// </summary>
        public List<Account> Accounts
        {
            get
            {
                return m_Accounts;
            }
        }

        /// <summary>
        /// On success, ErrorMessage holds one entry, which is the whole text of the fetched page.
        /// Callers therefore read the message list for both the info text and failures, and the
        /// returned flag tells which. Unlike refresh, no timeout is set.
        /// </summary>
        public Boolean getInfo()
        {
            Boolean result = true;
            m_ErrorMessage = new List<string>();

            try
            {
                //sets the address that is used for the information text
                string addressInfo = "http://www.updater.example/information/info.htm";

                //for proxy server
                IWebProxy proxy = null;

                if (m_Settings.UseProxy)
                {
                    ICredentials credentials;

                    if (m_Settings.DomainName == null)
                        credentials = new NetworkCredential(m_Settings.UserName, m_Settings.Password);
                    else
                        credentials = new NetworkCredential(m_Settings.UserName, m_Settings.Password, m_Settings.DomainName);

                    proxy = new WebProxy(m_Settings.ProxyAddress + ":" + m_Settings.Port, true, null, credentials);
                }

                //sets the request, via proxy if set in the view


                WebRequest request = WebRequest.Create(addressInfo);

                request.Proxy = proxy;
                WebResponse response;

                response = request.GetResponse();

                // Get the stream containing content returned by the server
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    // Read content
                    m_ErrorMessage.Add(sr.ReadToEnd());

                }

                

            }

            catch (Exception ex)
            {
                result = false;
                m_ErrorMessage.Add(ex.Message);
            }

            return result;
        }

        public Services DNSServices
        {
            get
            {
                return m_Services;
            }
        }
    }
}
