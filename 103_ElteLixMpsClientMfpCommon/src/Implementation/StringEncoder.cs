/*
 * Encrypts strings with AES-256 in CBC mode with PKCS7 padding and packs them as "=" followed by
 * Base64 of a JSON EncryptedString holding the Base64 ciphertext, the Base64 IV and the algorithm.
 * Decoding peels those layers in reverse. Input without the leading "=" is read as the legacy
 * format, plain Base64 of Triple DES ECB ciphertext. Each call builds and clears its own cipher
 * object.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
    public class StringEncoder : IStringEncoder
    {
        #region Constants

        private const string PassPhrase = "<PASSPHRASE>";
        private const string DefaultKeyId = "0";
        private const AlgorithmId DefaultAlgorithmId = AlgorithmId.AES_256_CBC_PKCS7;

        #endregion Constants

        #region Public methods and properties

        /// <summary>
        /// Encrypt a message using the default key and algorithm
        /// </summary>
        /// <param name="message">Message to be encrypted</param>
        public string EncodeString(string message)
        {
            return EncodeString(message, DefaultKeyId, DefaultAlgorithmId);
        }

        [Obsolete("Use EncodeString(string) instead.")]
        public string EncodeString(string message, string passphrase)
        {
            return EncodeString(message, DefaultKeyId, DefaultAlgorithmId);
        }

        public string DecodeString(string message)
        {
            // Check for the "=" indicator to identify encrypted messages.
            if (! message.StartsWith("="))
            {
                // Call the legacy method, this case should not exist in normal operation with in UI apps.
                return DecodeStringLegacy(message, PassPhrase);
            }

            // Drops the leading "=" and undoes the outer Base64 and UTF-8 layers to get the JSON;
            // malformed Base64 throws FormatException.
            var encryptedMessageJson = message.Substring(1, message.Length - 1);
            var encryptedMessage = JsonConvert.DeserializeObject<EncryptedString>(utf8.GetString(Convert.FromBase64String(encryptedMessageJson)));

            var ciphertext = Convert.FromBase64String(encryptedMessage.C);
            var iv = Convert.FromBase64String(encryptedMessage.Iv);

            // The IV from the payload replaces the random one the provider generated, so
            // decryption starts from the IV used to encrypt.
            var cryptoProvider = GetEncryptionProvider(DefaultAlgorithmId, encryptedMessage.K);
            cryptoProvider.IV = iv;

            byte[] decryptedBytes;
            try
            {
                decryptedBytes = cryptoProvider.CreateDecryptor().TransformFinalBlock(ciphertext, 0, ciphertext.Length);
            }
            finally
            {
                // Clear releases the key material in finally, so it runs even when decryption
                // throws.
                cryptoProvider.Clear();
            }
            
            return utf8.GetString(decryptedBytes);
        }

        #endregion Public methods and properties

        public string EncodeString(string message, string keyId, AlgorithmId algorithmId)
        {
            // A null message throws from GetBytes; an empty one still encrypts to one padded
            // 16-byte block.
            var messageBytes = utf8.GetBytes(message);
            byte[] ciphertext;

            var cryptoProvider = GetEncryptionProvider(algorithmId, keyId);
            // The IV is read before Clear below disposes the provider. It is fresh each call, so
            // the same text encrypts differently every time.
            var iv = cryptoProvider.IV;

            try
            {
                // Example: "abc" is 3 UTF-8 bytes, padded to one 16-byte block, so C is 24 Base64
                // characters, as is the 16-byte Iv.
                ciphertext = cryptoProvider.CreateEncryptor().TransformFinalBlock(messageBytes, 0, messageBytes.Length);
            }
            finally
            {
                cryptoProvider.Clear();
            }

            var encryptedString = new EncryptedString
            {
                A = algorithmId,
                Iv = Convert.ToBase64String(iv),
                C = Convert.ToBase64String(ciphertext),
            };

            var encryptedStringJson = JsonConvert.SerializeObject(encryptedString);
            // Valid Base64 never begins with "=", which appears only as trailing padding, so this
            // prefix separates the format from legacy input.
            return "=" + Convert.ToBase64String(utf8.GetBytes(encryptedStringJson));

        }

        public string DecodeString(string message, string passphrase)
        {
            // This overload drops the first character without checking for the "=" marker, so it
            // only suits strings produced by EncodeString.
            var encryptedMessageJson = message.Substring(1, message.Length - 1);
            var encryptedMessage = JsonConvert.DeserializeObject<EncryptedString>(utf8.GetString(Convert.FromBase64String(encryptedMessageJson)));

            var ciphertext = Convert.FromBase64String(encryptedMessage.C);
            var iv = Convert.FromBase64String(encryptedMessage.Iv);

            var cryptoProvider = GetEncryptionProvider(DefaultAlgorithmId, encryptedMessage.K);
            cryptoProvider.IV = iv;

            byte[] decryptedBytes;
            try
            {
                decryptedBytes = cryptoProvider.CreateDecryptor().TransformFinalBlock(ciphertext, 0, ciphertext.Length);
            }
            finally
            {
                cryptoProvider.Clear();
                cryptoProvider.Clear();
            }

            return utf8.GetString(decryptedBytes);

        }

        /// <summary>
        /// In the legacy format the whole message is Base64 of Triple DES ciphertext, with no IV
        /// because ECB mode is used.
        /// </summary>
        public string DecodeStringLegacy(string message, string passphrase)
        {
            byte[] results;
            var md5 = new MD5CryptoServiceProvider();
            // MD5 gives a 16-byte hash, so the Triple DES key is 128 bits, the two-key form.
            byte[] encryptionKeyBytes = md5.ComputeHash(utf8.GetBytes(passphrase));
            var tripleDES = new TripleDESCryptoServiceProvider
            {
                Key = encryptionKeyBytes,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            // Step 2. Decrypt message
            byte[] dataToDecrypt = Convert.FromBase64String(message);
            try
            {
                results = tripleDES.CreateDecryptor().TransformFinalBlock(dataToDecrypt, 0, dataToDecrypt.Length);
            }
            finally
            {
                tripleDES.Clear();
                md5.Clear();
            }

            // return the Clear decrypted TEXT
            return utf8.GetString(results);
        }

        private SymmetricAlgorithm GetEncryptionProvider(AlgorithmId algorithmId, string keyId)
        {
            return GetEncryptionProvider(algorithmId, keyId, null);
        }

        private SymmetricAlgorithm GetEncryptionProvider(AlgorithmId algorithmId, string keyId, byte[] iv)
        {
            SymmetricAlgorithm cryptoProvider;

            // The only valid key size for AES is 256 bits
            // Valid tripleDES key sizes are 128(ECB)/192(CBC) bits
            if (algorithmId == AlgorithmId.AES_256_CBC_PKCS7)
            {
                cryptoProvider = new AesCryptoServiceProvider
                {
                    Key = GetKey(keyId),
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7
                };
                // A null iv, which the two-argument overload always passes, makes the provider
                // generate a random IV.
                if (iv == null)
                {
                    cryptoProvider.GenerateIV();
                }
                else
                {
                    cryptoProvider.IV = iv;
                }
            }
            else
            {
                // Only AES is built here; TDES_128_ECB_PKCS7 throws ArgumentException, and legacy
                // decoding creates its Triple DES provider directly.
                throw new ArgumentException($"Invalid AlgorithmId ({algorithmId})");
            }

            return cryptoProvider;
        }

        private byte[] GetKey(string keyId)
        {
            // SHA-256 of the UTF-8 passphrase is 32 bytes, exactly a 256-bit AES key, and is the
            // same on every call.
            var sha256 = new SHA256CryptoServiceProvider();
            return sha256.ComputeHash(utf8.GetBytes(PassPhrase));
        }

        #region Private

        /// <summary>
        /// A default UTF8Encoding replaces invalid bytes when decoding instead of throwing.
        /// </summary>
        private readonly UTF8Encoding utf8 = new UTF8Encoding();

        #endregion Private

    }
}
