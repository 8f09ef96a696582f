using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Evritro.MpsClientMfpLibCommons.Commons.Implementation
{
    /// <summary>
    /// The simple aes encryptor class.
    /// </summary>
    public static class SimpleAesEncryptor
    {
        /// <summary>
        /// The key size.
        /// </summary>
        private const int KEY_SIZE = 128;

        /// <summary>
        /// The PASSPHRASE.
        /// </summary>
        private const string PASSPHRASE = "REPLACE_ME_16CHR";

        /// <summary>
        /// The SALT.
        /// </summary>
        private static string SALT = "REPLACE_ME_SALT";

        /// <summary>
        /// The init vector.
        /// </summary>
        private const string INIT_VECTOR = "REPLACE_IV_16CHR";

        /// <summary>
        /// The Encrypt method.
        /// </summary>
        /// <param name="text">
        /// The text to encrypt.
        /// </param>
        /// <param name="salt">
        /// The salt.
        /// </param>
        /// <param name="encryptedText">
        /// The encrypted text of the input text.
        /// </param>
        /// <returns>
        /// True if the text is successfully encrypted.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Input text cannot be null
        /// </exception>
        public static bool Encrypt(string text, string salt, out string encryptedText)
        {
            if (string.IsNullOrEmpty(salt))
            {
                salt = SALT;
            }

            var retVal = false;
            encryptedText = text;

            var initVectorBytes = Encoding.UTF8.GetBytes(INIT_VECTOR);
            var saltValueBytes = Encoding.UTF8.GetBytes(salt);

            var password = new PasswordDeriveBytes(PASSPHRASE, saltValueBytes);
            var keyBytes = password.GetBytes(KEY_SIZE / 8);

            var symmetricKey = new AesManaged();
            var plainTextBytes = Encoding.UTF8.GetBytes(text);

            using (var memoryStream = new MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(memoryStream, symmetricKey.CreateEncryptor(keyBytes, initVectorBytes), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                    cryptoStream.FlushFinalBlock();

                    memoryStream.Position = 0;
                    var cipherTextBytes = new byte[memoryStream.Length];
                    memoryStream.Read(cipherTextBytes, 0, cipherTextBytes.Length);
                    encryptedText = Convert.ToBase64String(cipherTextBytes);
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// The Decrypt method.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <param name="salt">
        /// The salt.
        /// </param>
        /// <param name="decryptedText">
        /// The decrypted text of the input text.
        /// </param>
        /// <returns>
        /// True if the text is successfully decrypted.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Input text cannot be null
        /// </exception>
        public static bool Decrypt(string text, string salt, out string decryptedText)
        {
            if (string.IsNullOrEmpty(salt))
            {
                salt = SALT;
            }

            var retVal = false;
            decryptedText = text;

            var initVectorBytes = Encoding.UTF8.GetBytes(INIT_VECTOR);
            var saltValueBytes = Encoding.UTF8.GetBytes(salt);

            var password = new PasswordDeriveBytes(PASSPHRASE, saltValueBytes);
            var keyBytes = password.GetBytes(KEY_SIZE / 8);

            var symmetricKey = new AesManaged();
            var plainTextBytes = Convert.FromBase64String(text);

            using (var memoryStream = new MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(memoryStream, symmetricKey.CreateDecryptor(keyBytes, initVectorBytes), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                    cryptoStream.FlushFinalBlock();

                    memoryStream.Position = 0;
                    var plainText = new byte[memoryStream.Length];
                    memoryStream.Read(plainText, 0, plainText.Length);
                    decryptedText = Encoding.UTF8.GetString(plainText);
                    retVal = true;
                }
            }

            return retVal;
        }

        public static bool FipsEncrypt(string text, out string encrypted)
        {
            var retVal = false;
            encrypted = text;

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Encoding.UTF8.GetBytes(PASSPHRASE);
                aesAlg.IV = Encoding.UTF8.GetBytes(INIT_VECTOR);
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(text);
                        }

                        encrypted = Convert.ToBase64String(msEncrypt.ToArray());
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reverses FipsEncrypt: the device's start page carries the device's password in that form.
        /// </summary>
        public static string FipsDecrypt(string encrypted)
        {
            using (Aes aesAlg = Aes.Create())
            using (var decryptor = aesAlg.CreateDecryptor(Encoding.UTF8.GetBytes(PASSPHRASE), Encoding.UTF8.GetBytes(INIT_VECTOR)))
            using (var reader = new StreamReader(new CryptoStream(new MemoryStream(Convert.FromBase64String(encrypted)), decryptor, CryptoStreamMode.Read)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
