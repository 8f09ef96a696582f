using System.Threading.Tasks;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel
{
    /// <summary>
    /// Checks an access token issued by the identity service; a refused token gives an error result.
    /// </summary>
    public interface IAccessTokenAuthenticator
    {
        Task<AuthenticationResult> AuthenticateAsync(string token);
    }
}
