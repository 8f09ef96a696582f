using System;
using System.IO;
using System.Threading.Tasks;
using Evritro.DataProtection;
using Xunit;

namespace Security.Tests.DataProtection
{
    /// <summary>
    /// The on-site registration gate rests on the key file: without a readable key there is none.
    /// </summary>
    public class MfpCustomerKeyReaderTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "keyreader-" + Guid.NewGuid().ToString("N"));

        public MfpCustomerKeyReaderTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("not a key file")]
        [InlineData("AAAABBBBCCCC")]
        [InlineData("{\"ClientId\":\"c\"}")]
        [InlineData("{\"CustomerId\":\"7d0c4a51-3c55-4bfa-9b1e-0f5f6f0a2a10\",\"PrivateRsaKey\":\"<RSAKeyValue><Modulus>broken\"}")]
        public async Task Missing_or_damaged_key_file_gives_no_key(string content)
        {
            var file = Path.Combine(_dir, "Key.dat");
            if (content != null)
            {
                File.WriteAllText(file, content);
            }

            Assert.Null(await new MfpCustomerKeyReader(file).Read());
        }
    }
}
