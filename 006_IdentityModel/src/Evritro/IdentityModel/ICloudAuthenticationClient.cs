using Evritro.IdentityModel.AuthenticationMethods;

namespace Evritro.IdentityModel
{
    public interface ICloudAuthenticationClient<TOptions> : IAuthenticationClient<TOptions>,
        ICardAuthentication, IUserAndPinAuthentication, IUserPrincipalNameAuthentication,
        IOtpAuthorizationCodeAuthentication, IPinCodeOnlyAuthentication
        where TOptions : CloudAuthenticationClientOptions
    {
    }
}
