/*
 * Declares a client that exposes its options and an asynchronous call that loads user info for a
 * token.
 */
using System.Threading.Tasks;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel
{
    public interface IAuthenticationClient<TOptions> where TOptions : AuthenticationClientOptions
    {
        TOptions Options { get; }

        Task<UserInfoResult> LoadUserInfo(string token);
    }
}
