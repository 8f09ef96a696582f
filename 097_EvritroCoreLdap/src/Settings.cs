/*
 * Holds LDAP connection settings, with defaults of Basic authentication, protocol versions 3, 2
 * and 1, and a one-minute communication timeout. InitByInferingSettingsFromDomainInfo fills
 * BaseDN, DnsAddress and ServerName from the RootDSE of the current domain.
 * LDAPAddressConnectionString then builds the LDAP path from DnsAddress.
 */
namespace Evritro.Core.Ldap
{
    using System;
    using System.Collections.Generic;
    using System.DirectoryServices;
    using System.DirectoryServices.Protocols;

    public class Settings : ISettings
    {
        public const string RootDsc = "LDAP://RootDSE";

        public string ServerName { get; set; }

        public string DnsAddress { get; set; }

        public string BaseDN { get; set; }

        public bool UseSsl { get; set; }

        public AuthType AuthenticationType { get; set; }

        public int? Port { get; set; }

        public List<int> SupportedVersions { get; set; }

        public TimeSpan CommunicationTimeout { get; set; }

        public Settings()
        {
            AuthenticationType = AuthType.Basic;

            // Additional versions of LDAP are available, but are very rarely
            // used.This feature supports versions 1, 2, and 3, with version 3
            // being the default.
            //https://msdn.microsoft.com/en-us/library/system.directoryservices.protocols.ldapconnection(v=vs.110).aspx
            SupportedVersions = new List<int>
            {
                3,
                2,
                1
            };

            CommunicationTimeout = new TimeSpan(0, 1, 0);
        }

        /// <summary>
        /// Throws KeyNotFoundException from ExtractProperty if RootDSE lacks any of the three
        /// attributes, and values already assigned before the failure stay set.
        /// </summary>
        public void InitByInferingSettingsFromDomainInfo()
        {
            using (var rootDsc = new DirectoryEntry(RootDsc))
            {
                BaseDN = rootDsc.ExtractProperty("defaultNamingContext");
                DnsAddress = rootDsc.ExtractProperty("dnsHostName");
                ServerName = rootDsc.ExtractProperty("serverName");
            }
        }

        public string LDAPAddressConnectionString
        {
            get
            {
                return "LDAP://" + DnsAddress;
            }
        }
    }
}
