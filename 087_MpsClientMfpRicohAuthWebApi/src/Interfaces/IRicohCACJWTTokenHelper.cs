/*
 * Declares JWT helpers that read a user id or token from a JWT string, look up a client secret by
 * customer key and asset id, and validate a token against that secret.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces
{
    public interface IRicohCacJwtTokenHelper
    {
        string GetUserIdFromToken(string jwtToken);
        bool ValidateToken(string jwtTokenWithAdditioanlInfo, string clientSecretKey);
        string GetClientSecret(string _customerKey, string assetId);
        string GetTokenFromJwt(string jwtToken);
    }
}
