/*
 * Contract for validating a token, either directly or from a Basic auth header.
 */
namespace ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces
{
    public interface IAssetTokenValidator
    {
        void ValidateBasicAuthHeader(string basicAuthHeader);

        void ValidateToken(string token);
    }
}
