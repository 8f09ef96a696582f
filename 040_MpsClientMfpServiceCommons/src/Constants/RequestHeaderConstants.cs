/*
 * Names of custom HTTP headers that carry the session, device, asset, customer and attestation
 * token values on requests.
 */
namespace Mps.Client.Mfp.Service.Commons.Constants
{
    public static class RequestHeaderConstants
    {
        public const string SessionIdHeader = "X-Evritro-SessionId";
        public const string DeviceIdHeader = "X-Evritro-DeviceId";
        public const string AssetIdHeaderKey = "X-Evritro-AssetId";
        public const string CustomerIdHeaderKey = "X-Evritro-CustomerId";
        public const string AttestationTokenHeaderKey = "X-Evritro-AttestationToken";
    }
}
