/*
 * Holds one domain entry of a dynamic DNS login: the user name, provider name, domain, active
 * flag, a guid for the domain and the last address sent for it. The password goes through
 * Utils.Decrypt once in the constructor, and the Password property returns that result. CurrentIP
 * is the only value that can change after construction. Address sets it after an update so that
 * later comparisons see the new address.
 */
using System;
using DDNS_Update.Classes;

namespace DDNSUpdateService
{
    public class Account
    {
        string m_DomainName;
        string m_Username;
        string m_Password;
        string m_ServiceProvider;
        Boolean m_IsActive;
        Utils m_Utils;
        /// <summary>
        /// Identifies this domain's element inside its Account element. updateAccount and
        /// deleteAccount in Address find the element by this value.
        /// </summary>
        string m_Guid;
        string m_CurrentIP;

        /// <summary>
        /// encryptedPassword is the UniqueKey text as read from Accounts.xml. Only the Decrypt
        /// result is kept, and later lookups call Encrypt on it to find the stored key again.
        /// </summary>
        public Account(string username, string encryptedPassword, string domainname, Boolean isActive, string serviceProvider, string accountGuid, string currentIP)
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

        public string DomainName
        {
            get
            {
                return m_DomainName;
            }
        }

        public string UserName
        {
            get
            {
                return m_Username;
            }
        }

        public string AccountGuid
        {
            get
            {
                return m_Guid;
            }
        }

        public string Password
        {
            get
            {
                return m_Password;
            }
        }

        public string CurrentIP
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

        public string ServiceProvider
        {
            get
            {
                return m_ServiceProvider;
            }
        }

        public Boolean IsActive
        {
            get
            {
                return m_IsActive;
            }
        }

    }
}
