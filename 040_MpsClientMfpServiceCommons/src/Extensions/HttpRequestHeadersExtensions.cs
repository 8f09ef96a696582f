/*
 * Reads the caller's preferred language from request headers.
 */
using System.Globalization;
using System.Linq;
using System.Net.Http.Headers;

namespace Mps.Client.Mfp.Service.Commons.Extensions
{
    public static class HttpRequestHeadersExtensions
    {
        public static string GetRequestedLanguage(this HttpRequestHeaders requestHeaders)
        {
            string cultureString = string.Empty;
            if (requestHeaders != null)
            {
                var language = requestHeaders.AcceptLanguage.FirstOrDefault();
                // Takes the first Accept-Language entry as listed and ignores quality weights;
                // with no entry it falls back to the current culture's name, and null headers give
                // an empty string.
                cultureString = language != null ? language.Value : CultureInfo.CurrentCulture.Name.ToString();
            }

            return cultureString;
        }
    }
}
