using Microsoft.IdentityModel.Tokens;

namespace Evritro.IdentityModel.Security.CryptoProvider
{
    public class CustomAsymmetricSignatureProvider : AsymmetricSignatureProvider
    {
        public CustomAsymmetricSignatureProvider(SecurityKey key, string algorithm, bool willCreateSignatures)
            : base(key, algorithm, willCreateSignatures)
        {
        }
    }
}
