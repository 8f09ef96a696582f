/*
 * Encrypts and decrypts SignalR payloads with AES under a caller-supplied key, and checks their
 * integrity with a SHA-256 digest. Protect writes a fresh random IV in the clear, then encrypts
 * the 32-byte digest of the data followed by the data itself. Unprotect reads that IV back,
 * decrypts, treats the first 32 decrypted bytes as the stored digest and recomputes the digest
 * over the rest. A message must be unprotected with the same key it was protected with, or
 * decryption or the digest check throws CryptographicException.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.Owin.Security.DataProtection;

namespace Mps.Client.Mfp.SignalRHost.Implementation
{
    public class AesDataProtector : IDataProtector
    {
        byte[] _key;

        public AesDataProtector(byte[] key)
        {
            _key = key;
        }

        public byte[] Protect(byte[] userData)
        {
            using (var outStream = new MemoryStream())
            {
                using (var aesAlg = new AesManaged())
                {
                    // AesManaged uses 128-bit blocks, so the IV is 16 bytes, and Unprotect reads
                    // exactly that many from the front.
                    aesAlg.GenerateIV();
                    aesAlg.Key = _key;
                    //Write our IV through so that the Unprotect can use this when creating its decryptor
                    outStream.Write(aesAlg.IV, 0, aesAlg.IV.Length);

                    using (var encryptor = aesAlg.CreateEncryptor())
                    using (var csDecrypt = new CryptoStream(outStream, encryptor, CryptoStreamMode.Write))
                    using (var sha256 = System.Security.Cryptography.SHA256.Create())
                    {
                        byte[] hash = sha256.ComputeHash(userData);
                        // HashSize is in bits, so 256 / 8 = 32 bytes are written, the same count
                        // Unprotect reads back.
                        csDecrypt.Write(hash, 0, sha256.HashSize / 8);
                        csDecrypt.Write(userData, 0, userData.Length);
                    }

                    // Disposing the CryptoStream flushes the final padded block and closes
                    // outStream, but MemoryStream.ToArray still works after close. For 10 bytes of
                    // data: 16 IV bytes plus 42 bytes padded to 48 gives 64.
                    return outStream.ToArray();
                }
            }
        }

        public byte[] Unprotect(byte[] protectedData)
        {
            using (var inStream = new MemoryStream(protectedData))
            {
                using (var aesAlg = new AesManaged())
                {
                    //Read our IV from the front of the encrypted message
                    aesAlg.IV = ReadOrThrow(inStream, aesAlg.IV.Length);
                    aesAlg.Key = _key;

                    using (var decryptor = aesAlg.CreateDecryptor())
                    using (var csDecrypt = new CryptoStream(inStream, decryptor, CryptoStreamMode.Read))
                    using (var sha256 = System.Security.Cryptography.SHA256.Create())
                    {
                        var hashSize = sha256.HashSize / 8;
                        // A decrypted stream shorter than 32 bytes throws here before any payload
                        // is copied.
                        var hash = ReadOrThrow(csDecrypt, hashSize);

                        byte[] data;
                        using (var outStream = new MemoryStream())
                        {
                            csDecrypt.CopyTo(outStream);
                            data = outStream.ToArray();
                        }

                        var checkHash = sha256.ComputeHash(data);

                        // A mismatch rejects the whole message; no partial data is returned.
                        if (!hash.SequenceEqual(checkHash))
                        {
                            throw new CryptographicException("Integrity check failed: hash mismatch");
                        }

                        return data;
                    }
                }
            }
        }

        byte[] ReadOrThrow(Stream stream, int count)
        {
            var ret = new byte[count];
            // One Read call is made, and its count must equal the request. For example, a 10-byte
            // input fails while reading the 16-byte IV.
            var red = stream.Read(ret, 0, count);
            if (red != count)
            {
                throw new CryptographicException("Insufficient data received");
            }

            return ret;
        }
    }
}
