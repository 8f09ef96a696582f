using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Evritro.Rest;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation.UserMapper
{
    /// <summary>
    /// A simple user mapper that keeps typed data in memory, while the .NET ProtectedMemory API
    /// is used for safe storage.
    /// </summary>
    public class InMemoryUserMapper : IUserMapper
    {
        private const int MIN_DURATION_MINUTES = 15;

        public InMemoryUserMapper()
            : this(TimeSpan.FromMinutes(MIN_DURATION_MINUTES))
        {
        }

        private int _previousId;

        private readonly ConcurrentDictionary<int, byte[]> _map = new ConcurrentDictionary<int, byte[]>();
        private readonly PeriodicReaper<int> _reaper;

        public InMemoryUserMapper(TimeSpan minDuration)
        {
            // The reaper's timer starts here and removes map entries as their intervals expire.
            _reaper = new PeriodicReaper<int>(minDuration, TryRemoveEntry);
        }

        public int AccessTokenToAuthParam(AccessToken token)
        {
            var bytes = ProtectToken(token);
            // Adding fails only if the id is still in the map, which can happen after the counter
            // wraps around.
            if (!TryAddEntry(bytes, out var id))
            {
                throw new Exception("Collision trying to register an auth param");
            }

            // The token lives for at least one reaper interval and at most two.
            _reaper.AddEntry(id);

            return id;
        }

        public AccessToken AuthParamToAccessToken(int authParam)
        {
            // Returns null for an unknown or already reaped handle.
            if (!_map.TryGetValue(authParam, out var bytes))
            {
                return null;
            }

            return UnprotectToken(bytes);
        }

        /// <summary>
        /// Stores protected access token data under a newly incremented id.
        /// </summary>
        /// <param name="data">Protected memory block</param>
        /// <param name="id">Newly assigned id</param>
        /// <returns>Whether the entry was added</returns>
        private bool TryAddEntry(byte[] data, out int id)
        {
            // Ids come from an atomic counter, so concurrent callers never get the same id. When
            // the counter passes int.MaxValue it wraps to negative values.
            id = Interlocked.Increment(ref _previousId);
            return _map.TryAdd(id, data);
        }

        private void TryRemoveEntry(int id)
        {
            _map.TryRemove(id, out _);
        }

        /// <summary>
        /// Serializes, pads and encrypts data with <see cref="ProtectedMemory"/>
        /// </summary>
        /// <param name="token">Token to protect</param>
        /// <returns>Byte array of memory-protected data</returns>
        private byte[] ProtectToken(AccessToken token)
        {
            var serialized = JsonSerializer.Serialize(token);
            var bytes = Encoding.UTF8.GetBytes(serialized);

            // ProtectedMemory needs a length that is a multiple of 16 bytes. One leading byte
            // records the padding count, so a 30-byte token gives padding 16 - 31 % 16 = 1 and a
            // 32-byte buffer.
            var padding = 16 - (bytes.Length + 1) % 16;
            var padded = new byte[bytes.Length + padding + 1];

            // The padding count is always between 1 and 16, so it fits in the byte. A 15-byte
            // token gives padding 16 and a 32-byte buffer.
            padded[0] = (byte) padding;
            bytes.CopyTo(padded, 1);

            Protect(padded, true);

            return padded;
        }

        /// <summary>
        /// Unprotects and deserializes data from argument
        /// </summary>
        /// <param name="padded">Data</param>
        /// <returns>Access token</returns>
        private AccessToken UnprotectToken(byte[] padded)
        {
            // clone, because we will zero out decrypted memory and the original buffer must stay intact
            var shadow = padded.Clone() as byte[];
            Protect(shadow, false);

            // This reverses the padding. A 32-byte buffer with padding 1 gives 32 - 1 - 1 = 30
            // payload bytes starting at index 1.
            var length = shadow.Length - 1 - shadow[0];

            var token = JsonSerializer.Deserialize<AccessToken>(Encoding.UTF8.GetString(shadow, 1, length));

            // The decrypted plaintext is wiped once deserialization has copied it into the token.
            Array.Clear(shadow, 0, shadow.Length);

            return token;
        }

        // Where the platform has no ProtectedMemory (Mono on Linux), a key made for this process
        // protects the block in place, as SameProcess does.
        private static readonly Aes ProcessKey = CreateProcessKey();

        private static Aes CreateProcessKey()
        {
            var aes = Aes.Create();
            aes.Padding = PaddingMode.None;
            return aes;
        }

        private static void Protect(byte[] data, bool protect)
        {
            try
            {
                if (protect) ProtectedMemory.Protect(data, MemoryProtectionScope.SameProcess);
                else ProtectedMemory.Unprotect(data, MemoryProtectionScope.SameProcess);
            }
            catch (PlatformNotSupportedException)
            {
                lock (ProcessKey)
                {
                    using (var transform = protect ? ProcessKey.CreateEncryptor() : ProcessKey.CreateDecryptor())
                    {
                        transform.TransformBlock(data, 0, data.Length, data, 0);
                    }
                }
            }
        }
    }
}
