/*
 * Wraps Windows DPAPI at machine scope: LocalProtect encrypts UTF-8 text and returns Base64, and
 * LocalUnprotect reverses it. Data protected on one machine can be unprotected only on that
 * machine, by any account on it.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    internal static class DataProtection
    {
        private static byte[] aditionalEntropy = { 0, 0, 0, 0, 0 };

        internal static string LocalProtect(string input)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(input), aditionalEntropy, DataProtectionScope.LocalMachine));
        }

        internal static string LocalUnprotect(string base64)
        {
            var binary = ProtectedData.Unprotect(Convert.FromBase64String(base64), aditionalEntropy, DataProtectionScope.LocalMachine);
            return Encoding.UTF8.GetString(binary);
        }
    }
}
