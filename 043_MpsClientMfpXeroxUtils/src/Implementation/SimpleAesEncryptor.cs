namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Encrypt and Decrypt derive the key and IV from the same constants, so text encrypted here
    /// can only be decrypted while those constants and KEY_SIZE stay unchanged.
    /// </summary>
    public static class SimpleAesEncryptor
    {
        #region KEY_SIZE, PASSPHRASE, SALT, INIT_VECTOR

        /// <summary>
        /// This constant determines the encryption key size in bits.  This size is
        /// also used for the Initialization Vector.
        /// </summary>
        private const int KEY_SIZE = 128;

        /// <summary>
        /// This value is used in conjunction with the SALT constant to create the
        /// password that is used in encryption and decryption.
        /// </summary>
        private const string PASSPHRASE = "PASSPHRASE_PLACEHOLDER";
        /// <summary>
        /// This value is used in conjunction with the PASSPHRASE constant to create
        /// the password that is used in encryption and decryption.
        /// </summary>
        private const string SALT = "SALT_PLACEHOLDER";

        // This value must have a length of 16 bytes.
        /// <summary>
        /// The initialization vector used in encryption.
        /// </summary>
        private const string INIT_VECTOR = "INIT_VECTOR_16B!";

        #endregion

        /// <summary>
        /// Encrypts the specified text and then returns the result.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="encryptedText">The encrypted text.</param>
        /// <returns>
        /// True if the text was encrypted successfully, false if this was not sucessful.
        /// </returns>
        public static bool Encrypt(string text, out string encryptedText)
        {
            var result = false;
            // On any failure the out value is left as the input text, so callers must check the
            // return value rather than the output.
            encryptedText = text;

            var initVectorBytes = Encoding.UTF8.GetBytes(INIT_VECTOR);
            var saltValueBytes = Encoding.UTF8.GetBytes(SALT);

            var password = new PasswordDeriveBytes(PASSPHRASE, saltValueBytes);
            // KEY_SIZE / 8 gives a 16-byte key, which selects AES-128.
            var keyBytes = password.GetBytes(KEY_SIZE / 8);

            try
            {
                var symmetricKey = new AesManaged
                {
                    Mode = CipherMode.CBC
                };
                // A null text throws here and is caught, returning false with encryptedText null.
                var textBytes = Encoding.UTF8.GetBytes(text);

                using (var memStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memStream, symmetricKey.CreateEncryptor(keyBytes, initVectorBytes), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(textBytes, 0, textBytes.Length);
                        // Writes the padded final block, so reading the stream before this would
                        // miss the last block. With the default PKCS7 padding a 5-byte text
                        // becomes 16 bytes, which is 24 Base64 characters, and an empty text still
                        // yields one 16-byte block.
                        cryptoStream.FlushFinalBlock();
                        memStream.Position = 0;
                        var resultBytes = new byte[memStream.Length];
                        memStream.Read(resultBytes, 0, resultBytes.Length);

                        encryptedText = Convert.ToBase64String(resultBytes);
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Decrypts the specified text and returns the result.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="decryptedText">The decrypted text.</param>
        /// <returns>
        /// True if the text was decrypted successfully, false if it was not sucessful.
        /// </returns>
        public static bool Decrypt(string text, out string decryptedText)
        {
            var result = false;
            decryptedText = text;

            var initVectorBytes = Encoding.UTF8.GetBytes(INIT_VECTOR);
            var saltValueBytes = Encoding.UTF8.GetBytes(SALT);
            
            var password = new PasswordDeriveBytes(PASSPHRASE, saltValueBytes);
            var keyBytes = password.GetBytes(KEY_SIZE / 8);

            try
            {
                var symmetricKey = new AesManaged
                {
                    Mode = CipherMode.CBC
                };
                // Invalid Base64 throws here and is caught, returning false with decryptedText
                // left as the input.
                var textBytes = Convert.FromBase64String(text);

                using (var memStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memStream, symmetricKey.CreateDecryptor(keyBytes, initVectorBytes), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(textBytes, 0, textBytes.Length);
                        // A wrong key or altered ciphertext usually fails the padding check here
                        // and is caught, returning false.
                        cryptoStream.FlushFinalBlock();
                        memStream.Position = 0;
                        var resultBytes = new byte[memStream.Length];
                        memStream.Read(resultBytes, 0, resultBytes.Length);

                        decryptedText = Encoding.UTF8.GetString(resultBytes);
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
