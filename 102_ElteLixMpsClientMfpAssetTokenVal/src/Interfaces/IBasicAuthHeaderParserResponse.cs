/*
 * The result of parsing a Basic auth header: the credentials, or an error flag with its
 * description.
 */
namespace ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces
{
    public interface IBasicAuthHeaderParserResponse
    {
        string Username { get; set; }
        string Password { get; set; }
        bool IsError { get; set; }
        string ErrorDescription { get; set; }
    }
}
