/*
 * Protocol request whose Secret is posted as the OTP secret parameter.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages
{
    public class OtpTokenRequest : ProtocolRequest
    {
        public string Secret
        {
            get;
            set;
        }
    }
}
