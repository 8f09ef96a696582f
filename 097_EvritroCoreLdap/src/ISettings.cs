/*
 * Declares the connection settings an LDAP client works with: server identity, base DN, SSL flag,
 * authentication type, optional port, accepted protocol versions and timeout, plus a read-only
 * LDAP address connection string.
 */
namespace Evritro.Core.Ldap
{
    using System.Collections.Generic;
    using System.DirectoryServices.Protocols;
    using System;

    public interface ISettings
    {
        string ServerName { get; set; }

        string DnsAddress { get; set; }

        string BaseDN { get; set; }

        bool UseSsl { get; set; }

        AuthType AuthenticationType { get; set; }

        int? Port { get; set; }

        List<int> SupportedVersions { get; set; }

        TimeSpan CommunicationTimeout { get; set; }

        string LDAPAddressConnectionString { get; }
    }
}
