using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Evritro.DataProtection;

namespace Security.Tests.MfpCustomerKeySigning
{
    /// <summary>
    /// A customer key held in memory only, with an RSA key made for the test run.
    /// </summary>
    public class InMemoryKey : IProtectedReader<MfpCustomerKey>
    {
        // Key generation is slow under Mono: two keys serve the whole run.
        private static readonly Lazy<InMemoryKey> SharedKey = new Lazy<InMemoryKey>(() => new InMemoryKey());
        private static readonly Lazy<InMemoryKey> OtherKey = new Lazy<InMemoryKey>(() => new InMemoryKey());

        public static InMemoryKey Shared => SharedKey.Value;

        public static InMemoryKey Other => OtherKey.Value;

        public MfpCustomerKey Key { get; }

        private InMemoryKey()
        {
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                Key = new MfpCustomerKey { CustomerId = Guid.NewGuid().ToString(), ClientId = "c", PrivateRsaKey = rsa.ToXmlString(true) };
            }
        }

        public Task<MfpCustomerKey> Read() => Task.FromResult(Key);
    }
}
