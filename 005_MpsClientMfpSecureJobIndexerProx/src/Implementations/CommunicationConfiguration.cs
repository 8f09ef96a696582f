/*
 * Describes the JSON shape of Communication.json: an optional proxy section and a set of named
 * service endpoints. Load deserialises the file with Json.NET and then tries to turn the stored
 * proxy password from its machine-protected Base64 form into plain text. GetProxy builds a
 * WebProxy from the proxy section only when it is enabled and has a URL. The DataMember attributes
 * let Json.NET set the private setters.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.IO;
    using System.Net;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    [DataContract]
    public class CommunicationConfiguration
    {
        [DataMember] public ProxyConfiguration Proxy { get; private set; }

        [DataMember] public ServicesConfiguration Services { get; private set; }

        public static CommunicationConfiguration Load(string configurationFile)
        {
            var configuration = JsonConvert.DeserializeObject<CommunicationConfiguration>(File.ReadAllText(configurationFile));
            // TryDecryptPassword's result is ignored. If unprotecting fails, the password stays
            // exactly as read from the file, and a file that deserialises to null is returned as
            // null.
            configuration?.Proxy?.TryDecryptPassword();

            return configuration;
        }

        public WebProxy GetProxy()
        {
            // This covers both a missing proxy section and Enabled being false.
            if (Proxy?.Enabled != true)
            {
                return null;
            }

            if (string.IsNullOrEmpty(Proxy.Url))
            {
                return null;
            }

            var proxy = new WebProxy(new Uri(Proxy.Url))
            {
            };

            // Credentials are attached only when a username is given. The password is used as it
            // stands after Load's decryption attempt.
            if (!string.IsNullOrEmpty(Proxy.Username))
            {
                proxy.Credentials = new NetworkCredential(Proxy.Username, Proxy.Password);
            }

            return proxy;
        }
    }

    [DataContract]
    public class ProxyConfiguration
    {
        [DataMember]
        public bool Enabled { get; private set; }

        [DataMember]
        public string Url { get; private set; }

        [DataMember]
        public string Username { get; private set; }

        [DataMember]
        public string Password { get; private set; }

        public bool TryDecryptPassword()
        {
            try
            {
                // On failure the assignment never happens, so Password keeps its original value. A
                // null password also ends up in the catch, because decoding null Base64 throws.
                Password = DataProtection.LocalUnprotect(Password);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    [DataContract]
    public class ServicesConfiguration
    {
        [DataMember] public Service CloudConnector { get; private set; }

        [DataMember] public Service IdentityAuthority { get; private set; }

        [DataMember] public Service SecurePrinterApi { get; private set; }

        [DataMember] public Service LoginApi { get; private set; }

        [DataMember] public Service SecurePrintDashboardApi { get; private set; }

        [DataMember] public Service MfpClientAuthentication { get; private set; }

        [DataMember] public Service TelemetryService { get; private set; }

        [DataMember] public Service FeatureFlags { get; private set; }
    }

    [DataContract]
    public class Service
    {
        [DataMember]
        public Uri Endpoint;
    }
}
