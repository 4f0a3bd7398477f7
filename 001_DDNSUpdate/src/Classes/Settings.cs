/*
 * Reads proxy credentials and the update interval from the root element of Settings.xml once, when
 * constructed, and writes them back through save. The password and the interval are stored
 * encrypted with Utils and decrypted here; the other values are plain text. save only writes the
 * file, so a Settings object keeps returning the values it loaded until a new one is created.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace DDNS_Update.Classes
{
    public class Settings
    {
        private bool m_UseProxy;
        private String m_UserName;
        private String m_Password;
        private String m_Address;
        private String m_Port;
        private String m_DomainName;
        private int m_UpdateIntervals;
        private Utils m_Utils;

        public Settings()
        {
            m_Utils = new Utils();
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + @"\XML\Settings.xml");
            // An empty attribute leaves its field at the default: null for text, 0 for the
            // interval and false for UseProxy. A missing attribute throws instead.
            if (doc.DocumentElement.Attributes["UserName"].Value != "")
            {
                m_UserName = doc.DocumentElement.Attributes["UserName"].Value;
            }
            if (doc.DocumentElement.Attributes["DomainName"].Value != "")
            {
                m_DomainName = doc.DocumentElement.Attributes["DomainName"].Value;
            }
            if (doc.DocumentElement.Attributes["UniqueKey"].Value != "")
            {
                m_Password = doc.DocumentElement.Attributes["UniqueKey"].Value;
            }
            if (doc.DocumentElement.Attributes["UpdateIntervals"].Value != "")
            {
                // The interval is stored encrypted, so it is decrypted before being converted to
                // an integer.
                m_UpdateIntervals = Convert.ToInt32(m_Utils.Decrypt(doc.DocumentElement.Attributes["UpdateIntervals"].Value));
            }
            if (doc.DocumentElement.Attributes["Port"].Value != "")
            {
                m_Port = doc.DocumentElement.Attributes["Port"].Value;
            }
            if (doc.DocumentElement.Attributes["Address"].Value != "")
            {
                m_Address = doc.DocumentElement.Attributes["Address"].Value;
            }
            if (doc.DocumentElement.Attributes["UseProxy"].Value != "")
            {
                m_UseProxy = Convert.ToBoolean(doc.DocumentElement.Attributes["UseProxy"].Value);
            }
            // This runs after all the reads. An empty UniqueKey leaves m_Password null, which
            // Decrypt passes through as null.
            m_Password = m_Utils.Decrypt(m_Password);
        }

        public String ProxyAddress
        {
            get
            {
                return m_Address;
            }
        }

        public String Port
        {
            get
            {
                return m_Port;
            }
        }
        public String UserName
        {
            get
            {
                return m_UserName;
            }
        }

        public String Password
        {
            get
            {
                return m_Password;
            }
        }

        public bool UseProxy
        {
            get
            {
                return m_UseProxy;
            }
        }

        public String DomainName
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

        /// <summary>
        /// Writes all seven values to the root element, overwriting what was there.
        /// </summary>
        public void save(String username, String domainname, String password,String updateintervals,String port,String address,bool useProxy)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + @"\XML\Settings.xml");
            // Only a non-empty password is encrypted, because Encrypt throws on empty input. An
            // empty one is stored as empty and read back later as no password.
            if (password != "" && password != null)
            {
                password = m_Utils.Encrypt(password);
            }
            doc.DocumentElement.Attributes["UserName"].Value = username;
            doc.DocumentElement.Attributes["DomainName"].Value = domainname;
            doc.DocumentElement.Attributes["UniqueKey"].Value = password;
            // Unlike the password, the interval is always encrypted, so an empty interval makes
            // Encrypt throw before the file is saved.
            doc.DocumentElement.Attributes["UpdateIntervals"].Value = m_Utils.Encrypt(updateintervals.ToString());
            doc.DocumentElement.Attributes["Port"].Value = port;
            doc.DocumentElement.Attributes["Address"].Value = address;
            doc.DocumentElement.Attributes["UseProxy"].Value = useProxy.ToString();
            doc.Save(Application.StartupPath + @"\XML\Settings.xml");
        }
    }
}
