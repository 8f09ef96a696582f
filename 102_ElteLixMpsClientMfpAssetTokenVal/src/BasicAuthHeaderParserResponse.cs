/*
 * A mutable holder for the parser's result: the decoded username and password on success, or
 * IsError with a description on failure.
 */
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;

namespace ElteLix.Mps.Client.Mfp.AssetTokenValidator
{
    public class BasicAuthHeaderParserResponse : IBasicAuthHeaderParserResponse
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsError { get; set; }
        public string ErrorDescription { get; set; }
    }
}
