using Evritro.IdentityModel.AuthenticationMethods;

namespace Evritro.IdentityModel
{
    public interface ILanraNorAuthenticationClient : IAuthenticationClient<LanraNorAuthenticationClientOptions>,
        ICardAuthentication, IUserAndPasswordAuthentication
    {
    }
}
