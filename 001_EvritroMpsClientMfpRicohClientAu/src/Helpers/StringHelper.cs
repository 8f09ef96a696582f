using Microsoft.IdentityModel.Tokens;

namespace Evritro.Mps.Client.Mfp.Ricoh.Client.Auth.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Decodes URL-safe Base64 to text; malformed input throws.
        /// </summary>
        public static string DecodeUrlSafeBase64AsString(string base64EncodedString)
        {
            return Base64UrlEncoder.Decode(base64EncodedString);
        }
    }
}
