namespace Evritro.IdentityModel.Claims
{
    public static class EvritroClaims
    {
        public const string EvritroNetworkId = "urn:mps:claim:network-id";
    }
}
