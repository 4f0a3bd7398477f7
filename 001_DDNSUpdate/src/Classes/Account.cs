/*
 * Holds one domain entry of an account as Address loads it: credentials, provider name, the
 * domain's identifier, its active flag and the last IP written for it. The password arrives
 * encrypted and is decrypted once here, so Password yields plain text. Only CurrentIP can change
 * afterwards, and Address.update uses it to remember what it sent.
 */
using System;

namespace DDNS_Update.Classes
{
    public class Account
    {
        private String m_DomainName;
        private String m_Username;
        private String m_Password;
        private String m_ServiceProvider;
        private bool m_IsActive;
        private String m_Guid;
        private String m_CurrentIP;
        private Utils m_Utils;

        /// <summary>
        /// Decrypt turns the stored value back into text. A null value gives a null password, and a
        /// value that is not Base64 throws here.
        /// </summary>
        public Account(String username, String encryptedPassword, String domainname, bool isActive, String serviceProvider,String accountGuid,String currentIP)
        {
            m_Utils = new Utils();
            m_DomainName = domainname;
            m_Username = username;
            m_Password = m_Utils.Decrypt(encryptedPassword);
            m_IsActive = isActive;
            m_ServiceProvider = serviceProvider;
            m_Guid = accountGuid;
            m_CurrentIP = currentIP;
        }

        public String DomainName
        {
            get
            {
                return m_DomainName;
            }
        }

        public String UserName
        {
            get
            {
                return m_Username;
            }
        }

        public String AccountGuid
        {
            get
            {
                return m_Guid;
            }
        }

        public String Password
        {
            get
            {
                return m_Password;
            }
        }

        /// <summary>
        /// Address.update sets this after a push, so a later pass skips domains whose IP has not
        /// changed.
        /// </summary>
        public String CurrentIP
        {
            get
            {
                return m_CurrentIP;
            }
            set
            {
                m_CurrentIP = value;
            }
        }

        public String ServiceProvider
        {
            get
            {
                return m_ServiceProvider;
            }
        }

        public bool IsActive
        {
            get
            {
                return m_IsActive;
            }
        }
    }
}
