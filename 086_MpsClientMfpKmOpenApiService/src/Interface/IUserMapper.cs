/*
 * Swaps an access token for an integer auth parameter and back again.
 */
using Evritro.Rest;

namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    public interface IUserMapper
    {
        int AccessTokenToAuthParam(AccessToken token);
        AccessToken AuthParamToAccessToken(int authParam);
    }
}
