/*
 * Overrides signature provider creation so that every asymmetric key gets a
 * CustomAsymmetricSignatureProvider. Any other key type, such as a symmetric key, falls back to
 * the default factory.
 */
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;

namespace Evritro.IdentityModel.Security.CryptoProvider
{
    public class CustomSignatureProviderFactory : CryptoProviderFactory
    {
        public override SignatureProvider CreateForSigning(SecurityKey key, string algorithm)
        {
            if (key is AsymmetricSecurityKey asymmetricKey)
            {
                // Passing true here, against false in CreateForVerifying, is the only difference
                // between the signing path and the verifying path.
                return new CustomAsymmetricSignatureProvider(asymmetricKey, algorithm, true);
            }
            return base.CreateForSigning(key, algorithm);
        }

        public override SignatureProvider CreateForVerifying(SecurityKey key, string algorithm)
        {
            if (key is AsymmetricSecurityKey asymmetricKey)
            {
                return new CustomAsymmetricSignatureProvider(asymmetricKey, algorithm, false);
            }
            return base.CreateForVerifying(key, algorithm);
        }
    }
}
