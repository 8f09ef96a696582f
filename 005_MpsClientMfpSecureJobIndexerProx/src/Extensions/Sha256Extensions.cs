/*
 * Adds a byte-array extension that returns its SHA-256 hash, or null for null input instead of
 * throwing.
 */
using System.Security.Cryptography;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Extensions
{
    internal static class Sha256Extensions
    {
        public static byte[] Sha256(this byte[] input)
        {
            if (input == null)
            {
                return null;
            }

            using var sha256 = SHA256.Create();

            return sha256.ComputeHash(input);
        }
    }
}
