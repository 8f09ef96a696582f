using IdentityModel.Client;

namespace Evritro.IdentityModel.Results
{
    public class DeviceAuthorizationResult : Result
    {
        public DeviceAuthorizationResult(DeviceAuthorizationResponse response) : base(response)
        {
        }

        public string DeviceCode => (Response as DeviceAuthorizationResponse)?.DeviceCode;

        public string UserCode => (Response as DeviceAuthorizationResponse)?.UserCode;

        public string VerificationUri => (Response as DeviceAuthorizationResponse)?.VerificationUri;

        public string VerificationUriComplete => (Response as DeviceAuthorizationResponse)?.VerificationUriComplete;

        public int? ExpiresIn => (Response as DeviceAuthorizationResponse)?.ExpiresIn;

        public int Interval => (Response as DeviceAuthorizationResponse)?.Interval ?? 0;
    }
}
