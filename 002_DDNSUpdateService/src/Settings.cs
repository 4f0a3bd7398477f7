/*
 * Reads proxy credentials, proxy address and port, the proxy switch and the update interval once,
 * in the constructor, from the root element's attributes in XML\Settings.xml under the application
 * folder. The password (the UniqueKey attribute) and the interval are stored through Utils.Encrypt
 * and read back through Utils.Decrypt; the other values are plain text. save writes new values to
 * the file but does not change this object, so a new Settings must be created to see them.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace DDNSUpdateService
{
    public class Settings
    {
        Boolean m_UseProxy;
        string m_UserName;
        string m_Password;
        string m_Address;
        string m_Port;
        string m_DomainName;
        int m_UpdateIntervals; 
        Utils m_Utils;

        /// <summary>
        /// Every attribute named below must exist on the root element, or the Attributes indexer
        /// returns null and .Value throws. An empty attribute leaves its field at the default: null
        /// for text, false for UseProxy and 0 for UpdateIntervals.
        /// </summary>
        public Settings()
        {
            m_Utils = new Utils();

            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.StartupPath+"\\XML\\Settings.xml");

            if (xDoc.DocumentElement.Attributes["UserName"].Value != "")
                m_UserName = xDoc.DocumentElement.Attributes["UserName"].Value;

            if (xDoc.DocumentElement.Attributes["DomainName"].Value != "")
                m_DomainName = xDoc.DocumentElement.Attributes["DomainName"].Value;

            if (xDoc.DocumentElement.Attributes["UniqueKey"].Value != "")
                m_Password = xDoc.DocumentElement.Attributes["UniqueKey"].Value;

            if (xDoc.DocumentElement.Attributes["UpdateIntervals"].Value != "")
                m_UpdateIntervals = Convert.ToInt32(m_Utils.Decrypt(xDoc.DocumentElement.Attributes["UpdateIntervals"].Value));

            if (xDoc.DocumentElement.Attributes["Port"].Value != "")
                m_Port = xDoc.DocumentElement.Attributes["Port"].Value;

            if (xDoc.DocumentElement.Attributes["Address"].Value != "")
                m_Address = xDoc.DocumentElement.Attributes["Address"].Value;

            if (xDoc.DocumentElement.Attributes["UseProxy"].Value != "")
                m_UseProxy = Convert.ToBoolean(xDoc.DocumentElement.Attributes["UseProxy"].Value);

            // Decrypt runs last, on the raw UniqueKey text, so the Password property returns its
            // result. When the attribute was empty, Decrypt receives null.
            m_Password = m_Utils.Decrypt(m_Password);
        }

        public string ProxyAddress
        {
            get
            {
                return m_Address;
            }
        }

        public string Port
        {
            get
            {
                return m_Port;
            }
        }

        public string UserName
        {
            get
            {
                return m_UserName;
            }
        }

        public string Password
        {
            get
            {
                return m_Password;
            }
        }

        public Boolean UseProxy
        {
            get
            {
                return m_UseProxy;
            }
        }

        public string DomainName
        {
            get
            {
                return m_DomainName;
            }
        }

        public int UpdateIntervals
        {
            get
            {
                return m_UpdateIntervals;
            }
        }

        public void save(string username, string domainname, string password, string updateintervals, string port, string address, Boolean useProxy)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.StartupPath+"\\XML\\Settings.xml");

            // An empty password is written as is, so the next load leaves the password unset. Any
            // other value is stored through Encrypt.
            if ((password != "") && (password != null))
                password = m_Utils.Encrypt(password);

            xDoc.DocumentElement.Attributes["UserName"].Value = username;
            xDoc.DocumentElement.Attributes["DomainName"].Value = domainname;
            xDoc.DocumentElement.Attributes["UniqueKey"].Value = password;
            // The interval goes through Encrypt whatever its value, to match the Decrypt call in
            // the constructor.
            xDoc.DocumentElement.Attributes["UpdateIntervals"].Value = m_Utils.Encrypt(updateintervals.ToString());
            xDoc.DocumentElement.Attributes["Port"].Value = port;
            xDoc.DocumentElement.Attributes["Address"].Value = address;
            xDoc.DocumentElement.Attributes["UseProxy"].Value = useProxy.ToString();

            xDoc.Save(Application.StartupPath+"\\XML\\Settings.xml");



        }
    }
}
