/*
 * Declares identity operations. Card registration and credential, PIN and card sign-in each return
 * an AccessToken. It also declares token-to-credentials and token-to-claims lookups and a
 * device-code authorization flow.
 */
using Evritro.IdentityModel.Results;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Rest;
using System.Security.Claims;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface ISppAuthenticationService
    {
        Task<AccessToken> RegisterCardAsync(SppCredentials credentials, Guid customerId, Guid assetId);

        Task<AccessToken> RegisterCardUsingPinAsync(SppCredentials credentials, Guid customerId, Guid assetId);

        Task<AccessToken> AuthenticateUserCredentialsAsync(SppCredentials credentials, Guid customerId, Guid assetId);

        Task<AccessToken> AuthenticateUserUsingPinAsync(SppCredentials credentials, Guid customerId, Guid assetId);

        Task<AccessToken> AuthenticateCardAsync(SppCredentials credentials, Guid customerId, Guid assetId, Vendor vendor);

        Task<AccessToken> GetAccessTokenForCardAsync(string cardId, Guid customerId, Guid assetId);

        Task<SppCredentials> GetCredentialsFromAccessTokenAsync(AccessToken accessToken, Guid assetId);

        /// <summary>
        /// AccessTokenExtensions.GetUserIdFromToken calls this method and reads the
        /// user-sequence-id claim from the identity it returns.
        /// </summary>
        Task<ClaimsIdentity> GetClaimsIdentityAsync(AccessToken accessToken, Guid assetId);

        Task<DeviceAuthorizationResult> DeviceAuthorizationAsync(Guid customerId, Guid assetId, string routingKey = null, string displayName = null);
        
        /// <summary>
        /// Takes a device code and an approval flag and returns a raw AuthenticationResult, which
        /// the AuthenticationResultExtensions helpers can test for errors or convert to an
        /// AccessToken.
        /// </summary>
        Task<AuthenticationResult> AuthenticateUsingDeviceCodeAsync(Guid customerId, Guid assetId, string deviceCode, bool isApproved);        
    }
}
