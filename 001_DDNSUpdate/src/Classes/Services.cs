/*
 * Builds dynamic-DNS update requests from a table of URL templates, sends each one as an HTTP GET
 * and returns the response body as text. setServiceProviders fills two Hashtables: one maps a
 * provider name to a composite-format URL template, the other maps a string index to that name.
 * Each update method fills one template with hostname {0}, IP {1} and, where the template uses
 * them, user {2}, password {3} and timeout {4}. It then calls one of two getResponse overloads:
 * one sends credentials only in the query string, the other also sends HTTP Basic authentication.
 * Both overloads read proxy options from the Settings given to the constructor.
 */
using System;
using System.Text;
using System.Collections;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace DDNS_Update.Classes
{
    public class Services
    {
        /// <summary>
        /// Maps provider name to URL template; the update methods look templates up by these exact
        /// name strings, so renaming a key here breaks the matching method.
        /// </summary>
        private Hashtable m_ServiceProviders;
        /// <summary>
        /// Maps the strings "0" through "17" to provider names, so a caller holding a numeric
        /// position can reach the template key; both tables are rebuilt together to keep them in
        /// step.
        /// </summary>
        private Hashtable m_ServiceProviderKeys;
        private Settings  m_Settings;
        /// <summary>
        /// setServiceProviders does not read m_Settings, so filling the tables before settings is
        /// assigned is harmless; the settings are read later, at request time, for the proxy and
        /// interval values.
        /// </summary>
        public  Services(Settings settings)
        {
            m_ServiceProviders = new Hashtable();
            m_ServiceProviderKeys = new Hashtable();
            setServiceProviders();
            m_Settings = settings;
        }
        /// <summary>
        /// Replaces both tables with new instances instead of adding to the existing ones, so a
        /// repeat call does not hit Hashtable.Add's ArgumentException on duplicate keys.
        /// </summary>
        public void setServiceProviders()
        {
            Random rnd = new Random();
            // Next(0, 100000) yields 0 to 99999; the value is fixed into every template that
            // carries it until this method runs again, so repeated updates through one instance
            // send the same RandomNumber.
            int randomNumber = rnd.Next(0, 100000);
            m_ServiceProviders = new Hashtable();
            m_ServiceProviderKeys = new Hashtable();
            // string.Format throws FormatException if a template uses an index beyond the
            // arguments its update method passes, so a new or edited template must only use
            // indices its method supplies.
            m_ServiceProviders.Add("DynDns", "https://members.dyndns.org/nic/update?hostname={0}&myip={1}&wildcard=NO&mx=NO&backmx=NO&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("0", "DynDns");
            m_ServiceProviders.Add("ZoneEdit", "http://dynamic.zoneedit.com/auth/dynamic.html?host={0}&dnsto={1}&type=A&park=0&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("1", "ZoneEdit");
            m_ServiceProviders.Add("SelfHost", "http://carol.selfhost.de/update?username={2}&password={3}&myip={1}&hostname={0}&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("2", "SelfHost");
            m_ServiceProviders.Add("DHIS", "http://is.dhis.org/?username={2}&password={3}&updatetimeout={4}&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("3", "DHIS");
            m_ServiceProviders.Add("Quint NS", "http://update.dnsd.be/update.php3?username={2}&password={3}&hostname={0}&ip={1}&force=1&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("4", "Quint NS");
            m_ServiceProviders.Add("MyDyn.de", "http://www.mydyn.de/cgi-bin/update.pl?{2}-{3}&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("5", "MyDyn.de");
            m_ServiceProviders.Add("OpenDNS", "https://updates.opendns.com/nic/update?hostname={0}&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("6", "OpenDNS");
            m_ServiceProviders.Add("easyDNS", "http://members.easydns.com/dyn/dyndns.php?hostname={0}&myip={1}&wildcard=NO&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("7", "easyDNS");
            m_ServiceProviders.Add("ChangeIP", "https://nic.ChangeIP.com/nic/update?hostname={0}&myip={1}&backupMX=&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("8", "ChangeIP");
            m_ServiceProviders.Add("Loopia", "http://dns.loopia.se/XDynDNSServer/XDynDNS.php?system=custom&hostname={0}&myip={1}&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("9", "Loopia");
            m_ServiceProviders.Add("DtDNS", "https://www.dtdns.com/api/autodns.cfm?id={0}&pw={3}&ip={1}&client=QuaviLia&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("10", "DtDNS");
            m_ServiceProviders.Add("mtgsy.net", "http://www.mtgsy.net/dns/update.php?email={2}&pass={3}&hb=0&ip={1}&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("11", "mtgsy.net");
            // This template and the three at 59, 61 and 63 have no RandomNumber suffix, so their
            // URLs are identical for identical inputs.
            m_ServiceProviders.Add("DNSMadeEasy", "https://www.dnsmadeeasy.com/servlet/updateip?username={2}&password={3}&id={0}&ip={1}");
            m_ServiceProviderKeys.Add("12", "DNSMadeEasy");
            m_ServiceProviders.Add("Gradwell", "http://www.gradwell.com/dyndns/dyndns.pl?hostname={0}&myip={1}&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("13", "Gradwell");
            m_ServiceProviders.Add("Impulso", "http://dyndns.it/nic/update?system=dyndns&hostname={0}&myip={1}&RandomNumber=" + randomNumber.ToString());
            m_ServiceProviderKeys.Add("14", "Impulso");
            m_ServiceProviders.Add("DNSExit", "http://www.dnsexit.com/RemoteUpdate.sv?login={2}&password={3}&host={0}&myip={1}");
            m_ServiceProviderKeys.Add("15", "DNSExit");
            m_ServiceProviders.Add("Enom", "http://dynamic.name-services.com/interface.asp?Command=SetDNSHost&Zone={2}&DomainPassword={3}&HostName={0}&address={1}");
            m_ServiceProviderKeys.Add("16", "Enom");
            m_ServiceProviders.Add("DnsPark", "https://www.dnspark.net/api/dynamic/update.php?hostname={0}&ip={1}&mx=OFF&mxpri=5");
            m_ServiceProviderKeys.Add("17", "DnsPark");
        }
        public string updateDNSMadeEasy(string userName, string password, string domainName, string ip)
        {
            // Only the user name and password are escaped; domainName and ip are inserted as
            // given, so characters such as '&' in them would change the query string.
            string url = string.Format(m_ServiceProviders["DNSMadeEasy"].ToString(), domainName, ip, Uri.EscapeDataString(userName), Uri.EscapeDataString(password));
            WebResponse resp = getResponse(url);
            // Disposing the reader also closes the response stream; GetResponse throws
            // WebException on error statuses, so only a successful body reaches here.
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateGradwell(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["Gradwell"].ToString(), domainName, ip);
            // Credentials go through the Basic-authentication overload instead of the URL, which
            // is why they are not escaped here.
            WebResponse resp = getResponse(url, userName, password);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateImpulso(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["Impulso"].ToString(), domainName, ip);
            WebResponse resp = getResponse(url, userName, password);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateOpenDNS(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["OpenDNS"].ToString(), domainName, ip);
            WebResponse resp = getResponse(url, userName, password);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateEasyDNS(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["easyDNS"].ToString(), domainName, ip);
            WebResponse resp = getResponse(url, userName, password);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateChangeIP(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["ChangeIP"].ToString(), domainName, ip);
            WebResponse resp = getResponse(url, userName, password);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateLoopia(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["Loopia"].ToString(), domainName, ip);
            WebResponse resp = getResponse(url, userName, password);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateZoneEdit(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["ZoneEdit"].ToString(), domainName, ip);
            WebResponse resp = getResponse(url, userName, password);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateDHIS(string userName, string password, string domainName, string ip)
        {
            // Integer division turns the interval into whole minutes plus one: 300000 becomes 300
            // then 5, giving 6; 90000 gives 1 + 1 = 2; 0 gives 1.
            int updateTimeOut = m_Settings.UpdateIntervals / 1000 / 60 + 1;
            // The template references only {2}, {3} and {4}, so string.Format ignores the hostname
            // and IP passed as {0} and {1}.
            string url = string.Format(m_ServiceProviders["DHIS"].ToString(), domainName, ip, Uri.EscapeDataString(userName), Uri.EscapeDataString(password), updateTimeOut.ToString());
            WebResponse resp = getResponse(url);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateDNSExit(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["DNSExit"].ToString(), domainName, ip, Uri.EscapeDataString(userName), Uri.EscapeDataString(password));
            WebResponse resp = getResponse(url);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateQuint(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["Quint NS"].ToString(), domainName, ip, Uri.EscapeDataString(userName), Uri.EscapeDataString(password));
            WebResponse resp = getResponse(url);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateMtgsy(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["mtgsy.net"].ToString(), domainName, ip, Uri.EscapeDataString(userName), Uri.EscapeDataString(password));
            WebResponse resp = getResponse(url);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateDtDNS(string userName, string password, string domainName, string ip)
        {
            // This template uses {0} as its id and {3} as its password; the escaped user name
            // passed as {2} does not appear in the URL.
            string url = string.Format(m_ServiceProviders["DtDNS"].ToString(), domainName, ip, Uri.EscapeDataString(userName), Uri.EscapeDataString(password));
            WebResponse resp = getResponse(url);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateMyDyn(string userName, string password, string domainName, string ip)
        {
            // The template puts {2}-{3} straight after '?', so the escaped user name and password
            // form the query text joined by a hyphen.
            string url = string.Format(m_ServiceProviders["MyDyn.de"].ToString(), domainName, ip, Uri.EscapeDataString(userName), Uri.EscapeDataString(password));
            WebResponse resp = getResponse(url);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateDynDNS(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["DynDns"].ToString(), domainName, ip);
            WebResponse resp = getResponse(url, userName, password);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateSelfHost(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["SelfHost"].ToString(), domainName, ip, Uri.EscapeDataString(userName), Uri.EscapeDataString(password));
            WebResponse resp = getResponse(url);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateEnom(string userName, string password, string domainName, string ip)
        {
            string[] hostParts = domainName.Split('.');
            string zone = string.Empty;
            for (int i = 1; i < hostParts.Length; i++)            
            {
                // The first pass seeds the zone without a leading dot, and later passes prepend
                // "."; a single-label name such as "host" skips the loop and leaves the zone
                // empty.
                if (i == 1)
                    zone = hostParts[i];
                else
                    zone = zone + "." + hostParts[i];
            }
            // The first label becomes HostName and the computed zone is passed as {2} in the user
            // slot; the zone is not escaped, while the password is.
            string url = string.Format(m_ServiceProviders["Enom"].ToString(), hostParts[0], ip, zone, Uri.EscapeDataString(password));
            WebResponse resp = getResponse(url);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        public string updateDnsPark(string userName, string password, string domainName, string ip)
        {
            string url = string.Format(m_ServiceProviders["DnsPark"].ToString(), domainName, ip);
            WebResponse resp = getResponse(url, userName, password);
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                return sr.ReadToEnd();
        }
        /// <summary>
        /// Request without HTTP authentication, used by templates that carry credentials in the
        /// query string.
        /// </summary>
        private WebResponse getResponse(string url)
        {
            IWebProxy proxy = null;
            if (m_Settings.UseProxy)
            {
                ICredentials credentials;
                // Only null selects the two-argument credential; an empty DomainName string takes
                // the three-argument path with an empty domain.
                if (null == m_Settings.DomainName)
                    credentials = new NetworkCredential(m_Settings.UserName,m_Settings.Password);
                else
                    credentials = new NetworkCredential(m_Settings.UserName, m_Settings.Password,m_Settings.DomainName);
                // The address is built as text, for example "proxyhost" plus ":" plus 8080 gives
                // "proxyhost:8080"; the true argument bypasses the proxy for local addresses.
                proxy = new WebProxy(m_Settings.ProxyAddress + ":" + m_Settings.Port, true, null,credentials);
            }
            HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(url);
            // A null Proxy makes HttpWebRequest connect directly, without falling back to the
            // system default proxy.
            httpReq.Proxy = proxy;
            httpReq.Method = "GET";
            httpReq.ContentType = "text/html; charset=utf-8"; 
            httpReq.UserAgent = "QuaviLia-DDNS Updater-1.0";
            httpReq.ContentLength = 0;
            httpReq.Accept = "*/*";
            // Network errors and error statuses surface here as WebException; no update method
            // catches it, so it reaches their callers.
            return httpReq.GetResponse();
        }
        /// <summary>
        /// Same request setup as the other overload, plus both preemptive Basic authentication and
        /// a credential for answering a server challenge.
        /// </summary>
        private WebResponse getResponse(string url, string userName, string password)
        {
            
            IWebProxy proxy = null;
            if (m_Settings.UseProxy)
            {
                ICredentials credentials;
                if (null == m_Settings.DomainName)
                    credentials = new NetworkCredential(m_Settings.UserName, m_Settings.Password);
                else
                    credentials = new NetworkCredential(m_Settings.UserName, m_Settings.Password,m_Settings.DomainName);
                proxy = new WebProxy(m_Settings.ProxyAddress + ":" + m_Settings.Port, true, null,credentials);
            }
            HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(url);
            httpReq.Proxy = proxy;
            httpReq.Method = "GET";
            httpReq.ContentType = "text/html; charset=utf-8";
            httpReq.UserAgent = "QuaviLia-DDNSUpdater-1.0";
            httpReq.ContentLength = 0;
            httpReq.Accept = "*/*";
            // Sends Basic authentication on the first request without waiting for a challenge; for
            // user "u" and password "p" the header is "Basic dTpw". Encoding.ASCII turns non-ASCII
            // characters into '?', so such credentials reach the server altered.
            httpReq.Headers[HttpRequestHeader.Authorization] = "Basic " + 
            Convert.ToBase64String(Encoding.ASCII.GetBytes(userName + ":" + password));
            // Also sets Credentials, so the request can still respond if the server issues its own
            // authentication challenge.
            httpReq.Credentials = new NetworkCredential(userName, password);
            return httpReq.GetResponse();
        }
        /// <summary>
        /// Returns the live table rather than a copy, so a caller's changes affect the templates
        /// the update methods use.
        /// </summary>
        public Hashtable ServiceProviders
        {
            get
            {
                return m_ServiceProviders;
            }
        }

        public Hashtable ServiceProviderKeys
        {
            get
            {
                return m_ServiceProviderKeys;
            }
        }
    }
}
