/*
 * Encrypts and decrypts document names with AES, using a site key from the customer registration
 * and the job id as IV. Encrypted names carry an aes: or aes256: prefix that selects the key. For
 * aes:, the 16-byte site key itself is used. For aes256:, the key is 32 bytes derived from a
 * 16-byte site key, or the raw site key when it has any other length. Names without a prefix, and
 * all names when no site key is available, pass through unchanged.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    using ILogProvider = ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

    public class DocumentNameDecrypter : IDocumentNameDecrypter
    {
        private const string Aes128Prefix = "aes:";
        private const string Aes256Prefix = "aes256:";
        /// <summary>
        /// Set only when the registered site key is exactly 16 bytes. Otherwise it is null, which
        /// makes aes: names impossible to decrypt or produce.
        /// </summary>
        private readonly byte[] _siteKey128;
        private readonly byte[] _siteKey;
        private readonly ILogProvider _logger;

        public DocumentNameDecrypter(ILogProvider logger, ICustomerKeyProvider customerKeyProvider)
        {
            _logger = logger;

            // With no site key, both key fields stay null, and Decrypt and Encrypt then return
            // their input unchanged.
            if (string.IsNullOrWhiteSpace(customerKeyProvider.Registration?.SiteKey))
            {
                _logger.Runtime.LogError(Constants.Vendor.SELLAVEX, "The CustomerKeyProvider has an empty registration. Check key.dat.");
                return;
            }

            var keyBytes = Convert.FromBase64String(customerKeyProvider.Registration.SiteKey);
            // An unparsable customer id makes the constructor throw, even though only the
            // stretching step uses it.
            var customerId = Guid.Parse(customerKeyProvider.Registration.CustomerId);

            if (keyBytes.Length == 16)
            {
                this._siteKey128 = keyBytes;
                this._siteKey = StretchSiteKey(keyBytes, customerId);
                return;
            }

            this._siteKey128 = null;
            // A key of any other length is used directly as the AES key. It must therefore be 16,
            // 24 or 32 bytes, or assigning it to the cipher in GetAesCryptor throws.
            this._siteKey = keyBytes;
        }

        public string Decrypt(string documentName, Guid jobId)
        {
            if (string.IsNullOrEmpty(documentName) || this._siteKey == null)
            {
                return documentName;
            }

            bool isAes128;

            if (documentName.StartsWith(Aes256Prefix))
            {
                isAes128 = false;
                documentName = documentName.Remove(0, Aes256Prefix.Length);
            }
            else if (documentName.StartsWith(Aes128Prefix))
            {
                isAes128 = true;
                documentName = documentName.Remove(0, Aes128Prefix.Length);
            }
            else
            {
                return documentName;
            }

            // Guid.ToByteArray gives 16 bytes, matching the AES block size, so the job id serves
            // as the IV. The same job id used to encrypt must be passed to decrypt.
            using (var cryptor = this.GetAesCryptor(jobId, isAes128))
            {
                using (var encryptedStream = new MemoryStream(Convert.FromBase64String(documentName)))
                {
                    using (var decryptedStream = new CryptoStream(encryptedStream, cryptor.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        using (var strReader = new StreamReader(decryptedStream))
                        {
                            // Invalid Base64 throws a FormatException above. A wrong key or job id
                            // usually fails the padding check and throws a CryptographicException
                            // while reading.
                            return strReader.ReadToEnd();
                        }
                    }
                }
            }
        }

        public string Encrypt(string documentName, Guid jobId, bool useAes128 = false)
        {
            if (string.IsNullOrEmpty(documentName) || this._siteKey == null)
            {
                return documentName;
            }

            // Names that already carry either prefix are returned as they are, so encrypting twice
            // does not nest.
            if (documentName.StartsWith(Aes128Prefix) || documentName.StartsWith(Aes256Prefix))
            {
                return documentName;
            }

            using (var cryptor = this.GetAesCryptor(jobId, useAes128))
            {
                using (var encryptedStream = new MemoryStream())
                {
                    using (var decryptedStream = new CryptoStream(encryptedStream, cryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var docNameBuffer = Encoding.UTF8.GetBytes(documentName);
                        decryptedStream.Write(docNameBuffer, 0, docNameBuffer.Length);
                        // FlushFinalBlock writes the padded last block before the buffer is read;
                        // without it, the output would lack its final block.
                        decryptedStream.FlushFinalBlock();

                        // For example, a 5-byte name pads to one 16-byte block, which gives 24
                        // Base64 characters after the prefix.
                        return (useAes128 ? Aes128Prefix : Aes256Prefix) + Convert.ToBase64String(encryptedStream.ToArray());
                    }
                }
            }
        }

        private Aes GetAesCryptor(Guid jobId, bool useAes128)
        {
            // This guards both Decrypt of aes: names and Encrypt with useAes128 when the site key
            // was not 16 bytes.
            if (useAes128 && this._siteKey128 == null)
            {
                throw new InvalidOperationException("Cannot decrypt AES-128 encrypted document names because the site key isn't 128-bit");
            }

            return new AesCryptoServiceProvider()
            {
                Key = useAes128 ? this._siteKey128 : this._siteKey,
                IV = jobId.ToByteArray(),
            };
        }

        private static byte[] StretchSiteKey(byte[] siteKey, Guid customerId)
        {
            var salt = customerId.ToByteArray();
            // PBKDF2 runs with the customer id bytes as salt and 10000 iterations, and the 32
            // bytes taken give an AES-256 key. Changing the salt, iteration count or length would
            // stop existing aes256: names from decrypting.
            var k1 = new Rfc2898DeriveBytes(siteKey, salt, 10000);
            return k1.GetBytes(32);
        }
    }
}
