using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evritro.Mps.Credstash
{
    /// <summary>
    /// Credential store of an environment: each secret is a DynamoDB item (table
    /// "credential-store-{environment}") holding a KMS-wrapped data key, the AES-256-CTR encrypted
    /// value and an HMAC-SHA256 of it. Requests are signed (SigV4) with the AWS credentials of the
    /// process environment.
    /// </summary>
    public class Credstash : ICredstash
    {
        private readonly string _tableName;
        private readonly string _region;
        private readonly HttpClient _httpClient;

        public Credstash(string environmentName, string region)
            : this(environmentName, region, new HttpClient())
        {
        }

        public Credstash(string environmentName, string region, HttpClient httpClient)
        {
            if (string.IsNullOrEmpty(region)) throw new ArgumentNullException(nameof(region));
            _tableName = string.IsNullOrEmpty(environmentName) ? "credential-store" : "credential-store-" + environmentName;
            _region = region;
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        }

        public async Task<string> GetSecret(string name)
        {
            var query = new JObject
            {
                ["TableName"] = _tableName,
                ["KeyConditionExpression"] = "#n = :name",
                ["ExpressionAttributeNames"] = new JObject { ["#n"] = "name" },
                ["ExpressionAttributeValues"] = new JObject { [":name"] = new JObject { ["S"] = name } },
                ["ScanIndexForward"] = false,
                ["ConsistentRead"] = true,
                ["Limit"] = 1
            };
            var items = (JArray)(await CallAsync("dynamodb", "DynamoDB_20120810.Query", "application/x-amz-json-1.0", query))["Items"];
            var item = items?.FirstOrDefault() ?? throw new KeyNotFoundException($"Secret '{name}' was not found in {_tableName}.");

            var wrappedKey = Convert.FromBase64String((string)item["key"]["S"]);
            var contents = Convert.FromBase64String((string)item["contents"]["S"]);
            var hmac = (string)item["hmac"]["S"];

            var decrypt = await CallAsync("kms", "TrentService.Decrypt", "application/x-amz-json-1.1",
                new JObject { ["CiphertextBlob"] = Convert.ToBase64String(wrappedKey) });
            var dataKey = Convert.FromBase64String((string)decrypt["Plaintext"]);
            var aesKey = dataKey.Take(32).ToArray();
            var hmacKey = dataKey.Skip(32).ToArray();

            using (var hasher = new HMACSHA256(hmacKey))
            {
                var expected = ToHex(hasher.ComputeHash(contents));
                if (!string.Equals(expected, hmac, StringComparison.OrdinalIgnoreCase))
                {
                    throw new CryptographicException($"Secret '{name}' failed its integrity check.");
                }
            }

            return Encoding.UTF8.GetString(AesCtr(aesKey, contents));
        }

        /// <summary>
        /// AES in counter mode, 128-bit big-endian counter starting at 1.
        /// </summary>
        private static byte[] AesCtr(byte[] key, byte[] input)
        {
            var output = new byte[input.Length];
            var counter = new byte[16];
            counter[15] = 1;
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = key;
                using (var encryptor = aes.CreateEncryptor())
                {
                    var keystream = new byte[16];
                    for (var offset = 0; offset < input.Length; offset += 16)
                    {
                        encryptor.TransformBlock(counter, 0, 16, keystream, 0);
                        for (var i = 0; i < 16 && offset + i < input.Length; i++)
                        {
                            output[offset + i] = (byte)(input[offset + i] ^ keystream[i]);
                        }
                        for (var i = 15; i >= 0 && ++counter[i] == 0; i--)
                        {
                        }
                    }
                }
            }
            return output;
        }

        private async Task<JObject> CallAsync(string service, string target, string contentType, JObject body)
        {
            var host = $"{service}.{_region}.amazonaws.com";
            var payload = body.ToString(Formatting.None);
            var now = DateTime.UtcNow;
            var amzDate = now.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
            var dateStamp = now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);

            var accessKey = Environment.GetEnvironmentVariable("AWS_ACCESS_KEY_ID") ?? throw new InvalidOperationException("No AWS credentials in the environment.");
            var secretKey = Environment.GetEnvironmentVariable("AWS_SECRET_ACCESS_KEY") ?? throw new InvalidOperationException("No AWS credentials in the environment.");
            var sessionToken = Environment.GetEnvironmentVariable("AWS_SESSION_TOKEN");

            var headers = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["content-type"] = contentType,
                ["host"] = host,
                ["x-amz-date"] = amzDate,
                ["x-amz-target"] = target
            };
            if (!string.IsNullOrEmpty(sessionToken)) headers["x-amz-security-token"] = sessionToken;

            var signedHeaders = string.Join(";", headers.Keys);
            var canonicalRequest = "POST\n/\n\n" + string.Concat(headers.Select(h => h.Key + ":" + h.Value + "\n")) + "\n" + signedHeaders + "\n" + ToHex(Sha256(payload));
            var scope = $"{dateStamp}/{_region}/{service}/aws4_request";
            var stringToSign = $"AWS4-HMAC-SHA256\n{amzDate}\n{scope}\n{ToHex(Sha256(canonicalRequest))}";
            var signingKey = Hmac(Hmac(Hmac(Hmac(Encoding.UTF8.GetBytes("AWS4" + secretKey), dateStamp), _region), service), "aws4_request");
            var signature = ToHex(Hmac(signingKey, stringToSign));

            using (var request = new HttpRequestMessage(HttpMethod.Post, "https://" + host + "/"))
            {
                request.Content = new StringContent(payload, Encoding.UTF8);
                request.Content.Headers.Remove("Content-Type");
                request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                request.Headers.TryAddWithoutValidation("X-Amz-Date", amzDate);
                request.Headers.TryAddWithoutValidation("X-Amz-Target", target);
                if (!string.IsNullOrEmpty(sessionToken)) request.Headers.TryAddWithoutValidation("X-Amz-Security-Token", sessionToken);
                request.Headers.TryAddWithoutValidation("Authorization",
                    $"AWS4-HMAC-SHA256 Credential={accessKey}/{scope}, SignedHeaders={signedHeaders}, Signature={signature}");

                using (var response = await _httpClient.SendAsync(request).ConfigureAwait(false))
                {
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new HttpRequestException($"{target} failed with {(int)response.StatusCode}: {text}");
                    }
                    return JObject.Parse(text);
                }
            }
        }

        private static byte[] Sha256(string text)
        {
            using (var sha = SHA256.Create()) return sha.ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        private static byte[] Hmac(byte[] key, string text)
        {
            using (var hmac = new HMACSHA256(key)) return hmac.ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        private static string ToHex(byte[] bytes) => string.Concat(bytes.Select(b => b.ToString("x2", CultureInfo.InvariantCulture)));
    }
}
