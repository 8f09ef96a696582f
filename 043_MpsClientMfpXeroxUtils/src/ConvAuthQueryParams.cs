using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Xerox.Utils.SoapHelpers;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.ServiceModel.Channels;
using System.Web;

namespace Mps.Client.Mfp.Xerox.Utils
{
    /// <summary>
    /// Helper class to parse the query string used to authenticate a MEIP task request.
    /// ASSUMPTION: The query string format is: "a={short assetid}~{hex SecureAssetToken}~{workflow}~{https port}"
    /// This query string mirrors the Meip Atom message for a autehnticate job with SecureAssetToken.
    /// Example: https://<PrintServerHostname>:9096/v1/Assets/<ShortAssetId>/MeipTasks/authenticate?a=<ShortAssetId>~<hex SecureAssetToken>~<workflow>~<httpsPort>
    /// </summary>
    public class ConvAuthQueryParams
    {
        /// <summary>
        /// The only key CreateString writes; Parse reads the first query value by position, not by
        /// this key.
        /// </summary>
        private const string KEY = "a";

        /// <summary>
        /// Client Id (base-64 encoded GUID)
        /// </summary>
        public Guid AssetId { get; private set; }

        /// <summary>
        /// Hex-encoded secure asset token
        /// </summary>
        public string SecureAssetToken { get; private set; }

        /// <summary>
        /// MFP Authentication Workflow
        /// </summary>
        public IAuthenticationWorkflows Workflow { get; private set; }

        /// <summary>
        /// HTTPS port
        /// </summary>
        public int HttpsPort { get; private set; }

        /// <summary>
        /// Parse passed query string into query parameters.
        /// </summary>
        /// <param name="queryString">Query string to parse.</param>
        /// <returns>An instance of <see cref="ConvAuthQueryParams"/>.</returns>
        public static ConvAuthQueryParams Parse(ILogProvider logger, string queryString)
        {
            // Parse returns null on any failure and never throws; errors are only logged.
            ConvAuthQueryParams authQuery = null;

            try
            {
                NameValueCollection queryArgs = HttpUtility.ParseQueryString(queryString);

                if (null == queryArgs)
                {
                    logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(ConvAuthQueryParams)}.{nameof(Parse)}] The query parameters were malformed");
                    return authQuery;
                }

                // Note: value from the query is url-encoded which would break out authToken !
                string[] values = HttpUtility.HtmlDecode(queryArgs[0]).Split('~');

                // Exactly four '~'-separated fields are required; an empty token still counts,
                // e.g. "X~~wf~443" splits into 4 values.
                if (values.Length != 4)
                {
                    logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(ConvAuthQueryParams)}.{nameof(Parse)}] The query string was malformed");
                    return authQuery;
                }

                // Client guid is the first argument
                var assetId = GuidFromBase64UrlGuid(values[0]);

                // Secure Asset Token is msising or is next argument
                string secureAssetToken = null;
                var arg = values[1];

                // An empty token field means none was sent, because CreateString writes "" for a
                // null token.
                if (!string.IsNullOrWhiteSpace(arg))
                {
                    secureAssetToken = HexSecureAssetTokenFromBase64Url(arg);
                }

                string workflowString = values[2];
                if (string.IsNullOrWhiteSpace(workflowString))
                {
                    logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(ConvAuthQueryParams)}.{nameof(Parse)}] The workflow value was malformed");
                    return authQuery;
                }
                var workflows = new AuthenticationWorkflows(workflowString);

                string portString = values[3];

                if (string.IsNullOrWhiteSpace(portString))
                {
                    logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(ConvAuthQueryParams)}.{nameof(Parse)}] The https port value was malformed");
                    return authQuery;
                }

                if (false == int.TryParse(portString, out int httpsPort))
                {
                    logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(ConvAuthQueryParams)}.{nameof(Parse)}] The https port value was invalid");
                    return authQuery;
                }

                authQuery = new ConvAuthQueryParams()
                {
                    AssetId = assetId,
                    SecureAssetToken = secureAssetToken,
                    Workflow = workflows,
                    HttpsPort = httpsPort
                };
            }
            catch (Exception)
            {
                logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(ConvAuthQueryParams)}.{nameof(Parse)}] There was a problem parsing the query parameters.");
            }

            return authQuery;
        }

        /// <summary>
        /// Create Http post query string from parameters.
        /// </summary>
        /// <param name="assetId">GUID string for client identification.</param>
        /// <param name="assetToken">Hex-encoded secure asset token</param>
        /// <param name="workflow">Authentication workflow</param>
        /// <param name="httpsPort">HTTPS port</param>
        /// <returns>An instance of <see cref="System.String"/> that is not URL-encoded</returns>
        public static string CreateString(string assetId, string assetToken, string workflow, int httpsPort)
        {
            // assetId must be a parsable GUID string, otherwise the Guid constructor throws here.
            string encodedAssetId = GuidToBase64Url(assetId);
            string encodedAssetToken = "";
            if (assetToken != null)
            {
                encodedAssetToken = HexSecureAssetTokenToBase64Url(assetToken);
            }

            string encodedWorkflow = WebUtility.UrlEncode(workflow);
            string encodedHttpsPort = WebUtility.UrlEncode(httpsPort.ToString());
            // Asset id and token are already URL-safe base-64, so only the workflow and port are
            // URL-encoded.
            return $"{KEY}={encodedAssetId}~{encodedAssetToken}~{encodedWorkflow}~{encodedHttpsPort}";
        }

        /// <summary>
        /// Convert GUID string to base-64 to conserve URI string length.
        /// </summary>
        /// <param name="guidString"></param>
        /// <returns></returns>
        public static string GuidToBase64Url(string guidString)
        {
            // A 16-byte GUID gives 24 base-64 characters ending in "=="; trimming leaves 22
            // URL-safe characters.
            return Convert.ToBase64String(new Guid(guidString).ToByteArray())
                .TrimEnd('=')
                .Replace('+', '-')
                .Replace('/', '_');
        }

        public static Guid GuidFromBase64UrlGuid(string shortGuid)
        {
            // Appends the "==" that GuidToBase64Url trimmed, so only 22-character input decodes;
            // other lengths throw, and Parse catches that.
            return new Guid(Convert.FromBase64String(shortGuid.Replace('-', '+').Replace('_', '/') + "=="));
        }

        public static string HexSecureAssetTokenToBase64Url(string SecureAssetToken)
        {
            // Reads the hex two digits at a time, so odd-length input throws; e.g. "0aff" becomes
            // bytes 0x0A,0xFF and then "Cv8".
            return Convert.ToBase64String(Enumerable.Range(0, SecureAssetToken.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(SecureAssetToken.Substring(x, 2), 16))
                .ToArray())
                .TrimEnd('=')
                .Replace('+', '-')
                .Replace('/', '_');
        }

        public static string HexSecureAssetTokenFromBase64Url(string b64SecureAssetToken)
        {
            // Pads to a multiple of 4, e.g. "Cv8" with length 3 gets (3+3)/4*4 = 4 characters,
            // "Cv8=", which decodes back to lower-case "0aff".
            return BitConverter.ToString(Convert.FromBase64String(b64SecureAssetToken.Replace('-', '+').Replace('_', '/').PadRight((b64SecureAssetToken.Length + 3) / 4 * 4, '=')))
                            .Replace("-", string.Empty)
                            .ToLowerInvariant();
        }
    }
}
