using System.Security.Cryptography;
using Microsoft.Owin.Security.DataProtection;

namespace Mps.Client.Mfp.SignalRHost.Implementation
{
    /// <summary>
    /// Implementation to use in place of Microsoft's DataProtectionProvider
    /// Used by SignalR if message encryption is required
    /// Microsoft's use MachineKey and DPAPI which requires inconvenient machine sync tasks
    /// </summary>
    class AesDataProtectionProvider : IDataProtectionProvider
    {
        /// <summary>
        /// A 32-byte key derived once from the key string. Hosts given the same string derive the
        /// same key.
        /// </summary>
        private byte[] _key;

        private static readonly byte[] _salt = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public AesDataProtectionProvider(string keyString)
        {
            var deriveBytes = new Rfc2898DeriveBytes(keyString, _salt);
            _key = deriveBytes.GetBytes(32);
        }

        public IDataProtector Create(params string[] purposes)
        {
            // The purposes are ignored, so every protector uses the same key.
            return new AesDataProtector(_key);
        }
    }
}
