/*
 * Decodes URL-safe Base64 to a string, logging the error under the Ricoh vendor and returning null
 * when decoding throws.
 */
using Microsoft.IdentityModel.Tokens;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Utils;
using System;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Helpers
{
    public static class StringHelpers
    {
        public static string DecodeUrlSafeBase64AsString(ILogProvider errorLogger, string base64EncodedString)
        {
            try
            {
                // Base64UrlEncoder accepts the "-" and "_" alphabet without padding and returns
                // the bytes read as UTF-8.
                return Base64UrlEncoder.Decode(base64EncodedString);
            }
            catch (Exception ex)
            {
                errorLogger.Runtime.LogError(Vendor.Ricoh, ex, "Exception caught in [RicohAuthController.DecodeUrlSafeBase64AsString]");
                return null;
            }
        }
    }
}
