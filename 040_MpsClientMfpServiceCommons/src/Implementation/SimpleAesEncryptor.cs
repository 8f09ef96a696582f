namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using LibCommonsEncryptor = Evritro.MpsClientMfpLibCommons.Commons.Implementation.SimpleAesEncryptor;

    /// <summary>
    /// The salted AES encryptor of the shared commons library, under the name the site service
    /// code uses.
    /// </summary>
    public static class SimpleAesEncryptor
    {
        public static bool Encrypt(string text, string salt, out string encryptedText) => LibCommonsEncryptor.Encrypt(text, salt, out encryptedText);

        public static bool Decrypt(string text, string salt, out string decryptedText) => LibCommonsEncryptor.Decrypt(text, salt, out decryptedText);

        public static bool FipsEncrypt(string text, out string encrypted) => LibCommonsEncryptor.FipsEncrypt(text, out encrypted);

        public static string FipsDecrypt(string encrypted) => LibCommonsEncryptor.FipsDecrypt(encrypted);
    }
}
