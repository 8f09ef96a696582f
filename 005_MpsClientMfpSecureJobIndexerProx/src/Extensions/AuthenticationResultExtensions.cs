using Evritro.IdentityModel.Results;
using Evritro.Rest;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Extensions
{
    public static class AuthenticationResultExtensions
    {
        /// <summary>
        /// Determines if the result indicates an error, marked by "account_selection_required"
        /// </summary>
        /// <param name="authResult"></param>
        /// <returns><c>true</c> if the result indicates an account selection is required; otherwise <c>false</c>.</returns>
        public static bool NeedAccountSelection(this AuthenticationResult authResult)
        {
            // Only the exact error code matches; any other error gives false.
            return authResult.IsError && authResult.Error == "account_selection_required";
        }

        public static bool NeedsInteraction(this AuthenticationResult authResult)
        {
            return authResult.IsError && authResult.Error == "interaction_required";
        }

        /// <summary>
        /// An error result yields null, so callers must check before using the token.
        /// </summary>
        public static AccessToken? ToAccessToken(this AuthenticationResult authResult)
        {
            if (authResult.IsError)
            {
                return null;
            }

            return new AccessToken()
            {
                AccessToken = authResult.AccessToken,
                ExpiresIn = authResult.ExpiresIn,
                IdentityToken = authResult.IdentityToken,
                RefreshToken = authResult.RefreshToken,
                TokenType = authResult.TokenType
            };
        }
    }
}
