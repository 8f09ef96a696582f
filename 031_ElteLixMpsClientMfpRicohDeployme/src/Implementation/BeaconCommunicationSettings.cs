/*
 * Loads a JSON communication file, found through a configuration setting, into a model of proxy
 * settings and service endpoints, and turns the proxy part into a WebProxy.
 * BeaconCommunicationSettings builds the path and calls CommunicationConfiguration.Load from its
 * constructor. Load deserializes the file, then replaces the stored proxy password with its DPAPI
 * decryption when that succeeds. DataProtection wraps ProtectedData with a matching pair of Base64
 * encode and decode methods.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Interface;

namespace ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Implementation
{
    public class BeaconCommunicationSettings : IBeaconCommunicationSettings
    {
        private readonly IConfigurationReader _configReader;

        public BeaconCommunicationSettings(ILogProvider logger, IConfigurationReader configReader)
        {
            _configReader = configReader;
            // Loading runs inside the constructor, so a missing setting or an unreadable file
            // surfaces as an exception from construction; calling LoadConfig again rereads the
            // file into CommunicationConfig.
            LoadConfig();
        }

        /// <summary>
        /// Load proxy, service configuration
        /// </summary>
        public void LoadConfig()
        {
            var appdataLocation = _configReader.GetSetting("generalSettings", "appdataLocation");
            // For appdataLocation "Data" this gives
            // BaseDirectory\Data\Configuration\Communication.json; Path.Combine discards the base
            // directory if appdataLocation is an absolute path.
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, appdataLocation, "Configuration", "Communication.json");
            CommunicationConfig = CommunicationConfiguration.Load(path);
        }

        public CommunicationConfiguration CommunicationConfig { get; private set; }
    }

    [DataContract]
    public class CommunicationConfiguration
    {
        [DataMember]
        public ProxyConfiguration Proxy { get; private set; }

        [DataMember]
        public ServicesConfiguration Services { get; private set; }

        public static CommunicationConfiguration Load(string configurationFile)
        {
            // A file that holds the JSON literal null deserializes to null, which the
            // null-conditional calls below pass through to the caller.
            var config = JsonConvert.DeserializeObject<CommunicationConfiguration>(File.ReadAllText(configurationFile));
            // The Boolean result is ignored: if decryption fails, the password stays exactly as it
            // was read from the file.
            config?.Proxy?.TryDecryptPassword();
            return config;
        }

        public System.Net.WebProxy GetProxy()
        {
            // A null Proxy and Enabled false both give null, which means no proxy.
            if (Proxy?.Enabled != true) return null;
            if (string.IsNullOrEmpty(Proxy.Url)) return null;

            var proxy = new System.Net.WebProxy(new Uri(Proxy.Url));
            // Credentials are attached only when Username is non-empty; Password may still be null
            // at this point.
            if (!string.IsNullOrEmpty(Proxy.Username))
            {
                proxy.Credentials = new System.Net.NetworkCredential(Proxy.Username, Proxy.Password);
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
                // A null or non-Base64 value, or a CryptographicException from ProtectedData,
                // lands in the empty catch and leaves Password unchanged.
                Password = DataProtection.LocalUnprotect(Password);
                return true;
            }
            catch
            { }
            return false;
        }
    }

    [DataContract]
    public class ServicesConfiguration
    {
        [DataMember]
        public Service CloudConnector { get; private set; }

        [DataMember]
        public Service IdentityAuthority { get; private set; }

        [DataMember]
        public Service SecurePrinterApi { get; private set; }

        [DataMember]
        public Service LoginApi { get; private set; }

        [DataMember]
        public Service SecurePrintDashboardApi { get; private set; }
    }

    [DataContract]
    public class Service
    {
        [DataMember] public Uri Endpoint;
    }

    // This is used to embed secure information in configuration files but avoid writing them as text
    internal static class DataProtection
    {
        private static byte[] aditionalEntropy = new byte[] {0x00, 0x00, 0x00, 0x00, 0x00};

        internal static string LocalProtect(string input)
        {
            var bytes = Encoding.UTF8.GetBytes(input);
            // LocalMachine scope ties the ciphertext to this computer: any account on it can
            // unprotect the value, but another machine cannot.
            var data = ProtectedData.Protect(bytes, aditionalEntropy, DataProtectionScope.LocalMachine);
            return Convert.ToBase64String(data);
        }
        internal static string LocalUnprotect(string base64)
        {
            // Throws when the input is not Base64, or when it was not protected on this machine
            // with the same entropy.
            var data = ProtectedData.Unprotect(Convert.FromBase64String(base64), aditionalEntropy, DataProtectionScope.LocalMachine);
            return Encoding.UTF8.GetString(data);
        }
    }
}
