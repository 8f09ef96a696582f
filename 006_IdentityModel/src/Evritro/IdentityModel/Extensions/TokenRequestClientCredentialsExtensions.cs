using IdentityModel.Client;

namespace Evritro.IdentityModel.Extensions
{
    public static class TokenRequestClientCredentialsExtensions
    {
        public static TokenRequest SetClientCredentials(this TokenRequest request, AuthenticationClientCredentials credentials)
        {
            request.ClientId = credentials.ClientId;
            request.ClientSecret = credentials.ClientSecret;
            request.ClientAssertion = credentials.ClientAssertion ?? request.ClientAssertion;
            return request;
        }
    }
}
