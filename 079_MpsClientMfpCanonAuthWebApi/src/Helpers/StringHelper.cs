/*
 * Decodes URL-safe Base64 text into a string. Any exception is logged under the Canon vendor, and
 * the method returns null instead of throwing, so callers must check for null.
 */
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using Microsoft.IdentityModel.Tokens;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Helpers
{
    public static class StringHelper
    {
        public static string DecodeUrlSafeBase64AsString(ILogProvider errorLogger, string base64EncodedString)
        {
            try
            {
                return Base64UrlEncoder.Decode(base64EncodedString);
            }
            catch (Exception ex)
            {
                errorLogger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.CANON, ex, $"Exception caught in [{nameof(StringHelper)}.{nameof(DecodeUrlSafeBase64AsString)}]");
                return null;
            }
        }
    }
}
