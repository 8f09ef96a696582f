using System;
using System.Security.Cryptography;
using System.Text;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using Newtonsoft.Json;
using Xunit;

namespace Security.Tests.MfpCommon
{
    public class StringEncoderTests
    {
        [Fact]
        public void EncodeString_RoundTripsThroughDecodeString()
        {
            var encoder = new StringEncoder();

            var encoded = encoder.EncodeString("p@ss wörd {0}");

            Assert.StartsWith("=", encoded);
            Assert.DoesNotContain("p@ss", encoded);
            Assert.Equal("p@ss wörd {0}", encoder.DecodeString(encoded));
        }

        [Fact]
        public void EncodeString_WritesEncryptedStringJsonWithFreshIv()
        {
            var encoder = new StringEncoder();

            var first = Parse(encoder.EncodeString("same"));
            var second = Parse(encoder.EncodeString("same"));

            Assert.Equal(AlgorithmId.AES_256_CBC_PKCS7, first.A);
            Assert.Null(first.K);
            Assert.Equal(16, Convert.FromBase64String(first.Iv).Length);
            Assert.NotEqual(first.Iv, second.Iv);
            Assert.NotEqual(first.C, second.C);
        }

        [Fact]
        public void EncodeString_AcceptsOnlyAes()
        {
            var encoder = new StringEncoder();

            Assert.Throws<ArgumentException>(() => encoder.EncodeString("x", "0", AlgorithmId.TDES_128_ECB_PKCS7));
        }

        [Fact]
        public void DecodeStringLegacy_ReadsTripleDesWithMd5OfPassphrase()
        {
            var data = Encoding.UTF8.GetBytes("legacy secret");
            byte[] cipher;
            using (var md5 = MD5.Create())
            using (var tdes = new TripleDESCryptoServiceProvider { Key = md5.ComputeHash(Encoding.UTF8.GetBytes("phrase")), Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
            {
                cipher = tdes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
            }

            var decoded = new StringEncoder().DecodeStringLegacy(Convert.ToBase64String(cipher), "phrase");

            Assert.Equal("legacy secret", decoded);
        }

        private static EncryptedString Parse(string encoded)
        {
            var json = Encoding.UTF8.GetString(Convert.FromBase64String(encoded.Substring(1)));
            return JsonConvert.DeserializeObject<EncryptedString>(json);
        }
    }
}
