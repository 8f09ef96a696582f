/*
 * Token response that also exposes the otp_token field, null when it is absent.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages
{
    public class OtpTokenResponse : TokenResponse
    {
        public string OtpToken => TryGet("otp_token");
    }
}
