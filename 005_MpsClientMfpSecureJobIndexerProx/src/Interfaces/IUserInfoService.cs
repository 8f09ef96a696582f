/*
 * Declares fetching user info for an access token; UserInfoService implements it.
 */
using Evritro.IdentityModel.Results;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface IUserInfoService
    {
        Task<UserInfo> GetUserInfoAsync(AccessToken token);
    }
}
