using System;
using System.Security.Cryptography;
using System.Text;

namespace Evritro.DataProtection
{
    /// <summary>
    /// The customer key of an on-site registration: ids, the site key and the RSA key that signs
    /// the requests of this site.
    /// </summary>
    public class MfpCustomerKey
    {
        public string CustomerId { get; set; }

        public string ClientId { get; set; }

        public string SiteKey { get; set; }

        public string PrivateRsaKey { get; set; }

        /// <summary>
        /// Signs the UTF-8 bytes of <paramref name="data"/> (RSA, PKCS#1 v1.5) and gives the
        /// signature in Base64.
        /// </summary>
        public string SignData(string algorithm, string data)
        {
            using (var rsa = CreateRsa())
            {
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(data), HashAlgorithmName(algorithm), RSASignaturePadding.Pkcs1));
            }
        }

        /// <summary>
        /// Checks a Base64 signature made by <see cref="SignData"/>; a malformed signature is
        /// simply not valid.
        /// </summary>
        public bool VerifyData(string algorithm, string data, string signature)
        {
            byte[] signatureBytes;
            try
            {
                signatureBytes = Convert.FromBase64String(signature ?? "");
            }
            catch (FormatException)
            {
                return false;
            }

            using (var rsa = CreateRsa())
            {
                return rsa.VerifyData(Encoding.UTF8.GetBytes(data), signatureBytes, HashAlgorithmName(algorithm), RSASignaturePadding.Pkcs1);
            }
        }

        /// <summary>
        /// The key is kept either as RSA key XML or as a Base64 CSP key blob.
        /// </summary>
        internal RSA CreateRsa()
        {
            var rsa = new RSACryptoServiceProvider();
            try
            {
                var key = PrivateRsaKey?.Trim() ?? throw new CryptographicException("The customer key holds no RSA key.");
                if (key.StartsWith("<"))
                {
                    rsa.FromXmlString(key);
                }
                else
                {
                    rsa.ImportCspBlob(Convert.FromBase64String(key));
                }

                return rsa;
            }
            catch
            {
                rsa.Dispose();
                throw;
            }
        }

        private static HashAlgorithmName HashAlgorithmName(string algorithm)
        {
            switch ((algorithm ?? "SHA256").ToUpperInvariant().Replace("-", ""))
            {
                case "SHA1": return System.Security.Cryptography.HashAlgorithmName.SHA1;
                case "SHA384": return System.Security.Cryptography.HashAlgorithmName.SHA384;
                case "SHA512": return System.Security.Cryptography.HashAlgorithmName.SHA512;
                case "SHA256": return System.Security.Cryptography.HashAlgorithmName.SHA256;
                default: throw new NotSupportedException($"Hash algorithm '{algorithm}' is not supported.");
            }
        }
    }
}
