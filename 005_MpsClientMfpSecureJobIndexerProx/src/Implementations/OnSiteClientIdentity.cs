/*
 * Signs authorization tags with the customer's RSA private key, which is read as XML from the
 * registration the key provider exposes. The header value is built from the customer id and the
 * Base64 signature. The customer and machine ids come from the registration's CustomerId and
 * ClientId, and a key that fails to load leaves the signer null.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Security.Cryptography;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    class OnSiteClientIdentity : IClientIdentity
    {
        public OnSiteClientIdentity(ILogProvider logProvider, ICustomerKeyProvider customerKeyProvider)
        {            
            // new Guid(string) throws on a malformed id, and these lines sit outside the try, so a
            // bad id fails the constructor itself.
            CustomerId = new Guid(customerKeyProvider.Registration.CustomerId);
            MachineId = new Guid(customerKeyProvider.Registration.ClientId);
            try
            {
                _rsa = new RSACryptoServiceProvider();
                _rsa.FromXmlString(customerKeyProvider.Registration.PrivateRsaKey);
            }
            catch
            {
                _rsa = null;
            }
        }

        #region IClientIdentity
        public Guid CustomerId { get; set; }
        public Guid MachineId { get; set; }
        /// <summary>
        /// With a loaded key, the tag is signed using SHA-1 and PKCS#1 v1.5 padding, and the result
        /// has the form "rsa-signature {customerId}:{base64}", with the Guid printed in its default
        /// hyphenated form.
        /// </summary>
        public string GetAuthorization(byte[] tag)
        {
            if( _rsa == null)
            {
                return string.Format("x-imfp-authorization {0}:{1}", CustomerId, "fake" + tag?.Length);
            }
            var signed = _rsa.SignData(tag, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}:{2}", "rsa-signature", CustomerId, Convert.ToBase64String(signed));

        }
        #endregion

        #region Privates
        private RSA _rsa;
        #endregion
    }
}
