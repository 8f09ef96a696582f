/*
 * Turns credentials into key strings. With cloud authentication on, it defers to the base
 * provider, which is given the hash factory. Otherwise it returns the Base64 of the UTF-8 input,
 * and it refuses user principal names.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

// ReSharper disable CheckNamespace
namespace Evritro.IdentityModel
{
    public class MfpAuthenticationKeyProvider : CloudAuthenticationKeyProvider
    {
        private readonly bool _cloudAuthentication;
        /// <summary>
        /// The hash factory is only forwarded to the base provider; the non-cloud branches below do
        /// not use it.
        /// </summary>
        public MfpAuthenticationKeyProvider(bool cloudAuthentication, Func<HashAlgorithm> hashAlgorithmFactory = null) : base(hashAlgorithmFactory)
        {
            _cloudAuthentication = cloudAuthentication;
        }

        public override Task<string> CardAsync(string card)
        {
            if (!_cloudAuthentication)
            {
                // For example, card "AB" becomes bytes 0x41 0x42 and then "QUI=".
                return Task.FromResult(Convert.ToBase64String(Encoding.UTF8.GetBytes(card)));
            }

            return base.CardAsync(card);
        }

        public override Task<string> UsernameAndPinAsync(string username, string pin)
        {
            if (!_cloudAuthentication)
            {
                // Username and PIN are joined with a colon before encoding, so "jdoe" and "1234"
                // encode "jdoe:1234".
                return Task.FromResult(Convert.ToBase64String(Encoding.UTF8.GetBytes($"{username}:{pin}")));
            }

            return base.UsernameAndPinAsync(username, pin);
        }

        public override Task<string> EmailAndPinAsync(string email, string pin)
        {
            if (!_cloudAuthentication)
            {
                return Task.FromResult(Convert.ToBase64String(Encoding.UTF8.GetBytes($"{email}:{pin}")));
            }

            return base.EmailAndPinAsync(email, pin);
        }

        public override Task<string> UserPrincipalNameAsync(string userPrincipalName)
        {
            if (!_cloudAuthentication)
            {
                // There is no non-cloud form of this key, so the call throws instead of returning
                // one.
                throw new NotSupportedException("Key provider method UserPrincipalNameAsync, is not supported in non-cloud environments");
            }

            return base.UserPrincipalNameAsync(userPrincipalName);
        }

        public override Task<string> PinCodeAsync(string pinCode)
        {
            if (!_cloudAuthentication)
            {
                return Task.FromResult(Convert.ToBase64String(Encoding.UTF8.GetBytes(pinCode)));
            }

            return base.PinCodeAsync(pinCode);
        }
    }
}
