/*
 * Turns raw sign-in credentials into hex hash keys. Card, username-and-PIN and PIN-code values are
 * written as text into a memory stream and hashed with the algorithm from the factory, which is
 * SHA-256 unless another is given. Email is lowercased and then takes the username-and-PIN path.
 * User principal names are reduced to domain+username and hashed with SHA-256 whatever the factory
 * is.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Evritro.IdentityModel
{
    public class CloudAuthenticationKeyProvider : ICloudAuthenticationKeyProvider
    {
        private readonly Func<HashAlgorithm> _hashAlgorithmFactory;

        public CloudAuthenticationKeyProvider(Func<HashAlgorithm> hashAlgorithmFactory = null)
        {
            // A new algorithm is created for each hash and disposed afterwards, so the factory
            // must return a fresh instance on every call.
            _hashAlgorithmFactory = hashAlgorithmFactory ?? (() => new SHA256CryptoServiceProvider());
        }

        public virtual Task<string> CardAsync(string card)
        {
            return Task.FromResult(CreateHashFromStream(streamWriter =>
            {
                streamWriter.Write(card);
            }));
        }

        public virtual Task<string> UsernameAndPinAsync(string username, string pin)
        {
            return Task.FromResult(CreateHashFromStream(streamWriter =>
            {
                streamWriter.Write(username);
                streamWriter.Write(":");
                streamWriter.Write(pin);
            }));
        }

        public virtual Task<string> EmailAndPinAsync(string email, string pin)
        {
            return UsernameAndPinAsync(email.ToLower(), pin);
        }

        public virtual Task<string> UserPrincipalNameAsync(string userPrincipalName)
        {
            var regex = new Regex(@"^(?<domain>.*)\\(?<username>.*)|(?<username>[^\@]*)@(?<domain>.*)|(?<username>.*)$");
            var match = regex.Match(userPrincipalName);

            var input = $"+{match.Groups["username"].Value}";
            if (match.Groups["domain"].Success)
            {
                input = $"{match.Groups["domain"].Value.Split(new[] { '.' }).FirstOrDefault()}{input}";
            }

            using (var prvSha256 = new SHA256CryptoServiceProvider())
            {
                var data = Encoding.UTF8.GetBytes(input.ToLower());
                // Only the first 16 of the 32 hash bytes are used, which gives 32 lowercase hex
                // characters.
                return Task.FromResult(BitConverter.ToString(prvSha256.ComputeHash(data), 0, 16).Replace("-", string.Empty).ToLower());
            }
        }

        public virtual Task<string> PinCodeAsync(string pinCode)
        {
            return Task.FromResult(CreateHashFromStream(streamWriter =>
            {
                streamWriter.Write(pinCode);
            }));
        }

        private string CreateHashFromStream(Action<StreamWriter> writeToStream)
        {
            using (var memoryStream = new MemoryStream())
            {
                // Disposing the writer flushes its buffered text into the memory stream before
                // ToArray reads it.
                using (var streamWriter = new StreamWriter(memoryStream))
                {
                    writeToStream.Invoke(streamWriter);
                }

                memoryStream.Flush();

                using (var hasAlgorithm = _hashAlgorithmFactory.Invoke())
                {
                    // Each byte becomes two lowercase hex digits, so a 32-byte SHA-256 hash gives
                    // a 64-character key.
                    return string.Join("", hasAlgorithm.ComputeHash(memoryStream.ToArray()).Select(item => item.ToString("x2")));
                }
            }
        }
    }
}
