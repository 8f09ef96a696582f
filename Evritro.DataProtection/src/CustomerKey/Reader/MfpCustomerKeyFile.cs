using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Evritro.DataProtection.CustomerKey.Reader
{
    /// <summary>
    /// The key file holds the registration JSON (CustomerId, ClientId, SiteKey, PrivateRsaKey),
    /// protected for this machine (DPAPI, machine scope, Base64) or, after an abandoned setup, as
    /// plain JSON.
    /// </summary>
    public static class MfpCustomerKeyFile
    {
        private static readonly byte[] AdditionalEntropy = { 0, 0, 0, 0, 0 };

        /// <summary>
        /// Gives the key in <paramref name="content"/>, or null when the content is no complete
        /// key: not JSON, no customer id, or an RSA key that can't be loaded.
        /// </summary>
        public static MfpCustomerKey Parse(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
            {
                return null;
            }

            string json;
            try
            {
                json = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(content.Trim()), AdditionalEntropy, DataProtectionScope.LocalMachine));
            }
            catch (Exception)
            {
                json = content;
            }

            MfpCustomerKey key;
            try
            {
                key = JsonConvert.DeserializeObject<MfpCustomerKey>(json);
            }
            catch (JsonException)
            {
                return null;
            }

            if (key == null || string.IsNullOrWhiteSpace(key.CustomerId))
            {
                return null;
            }

            try
            {
                using (key.CreateRsa())
                {
                }
            }
            catch (Exception)
            {
                return null;
            }

            return key;
        }
    }
}
