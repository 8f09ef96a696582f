/*
 * Resolves asset, customer, device and session identifiers and an attestation token from incoming
 * HTTP request headers. The Guid and token getters each read one named header and throw
 * ApplicationException when the value is missing or does not parse. The device and session lookups
 * first copy HttpRequestHeaders into a dictionary. They then try sources in a fixed order: the
 * token from the injected authorization parser, a query parameter in the Referer URL, then
 * X-Evritro headers. They return the first non-blank hit, or a fixed fallback string, and do not
 * throw. GetAssetIdFromRequestHeaders links the two styles by falling back to the device lookup.
 */
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Nancy.Helpers;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;

namespace Mps.Client.Mfp.WebHost.Implementation
{
    public class DeviceRequestHeaderParser : IDeviceRequestHeaderParser
    {
        /// <summary>
        /// Used only by ExtractSessionIdFromAuthHeader, so it feeds the first source in both the
        /// device and session lookups.
        /// </summary>
        private readonly IAuthorizationHeaderParser _authorizationHeaderParser;
        private readonly Regex MacRegex = new Regex("^[a-fA-F0-9]{12}$");
        /// <summary>
        /// Returned by the device and session lookups when the header dictionary is null or empty,
        /// and by the device lookup when every source comes up blank.
        /// </summary>
        private const string UnknownValue = "Unknown";

        public DeviceRequestHeaderParser(IAuthorizationHeaderParser authHeaderParser)
        {
            _authorizationHeaderParser = authHeaderParser;
        }

        /// <summary>
        /// Uses the X-Evritro-AssetId header when present; otherwise falls back to the device id
        /// resolved from the other sources. If that fallback yields "Unknown", the Guid parse fails
        /// and this throws.
        /// </summary>
        public Guid GetAssetIdFromRequestHeaders(HttpRequestHeaders headers)
        {
            string assetId;

            if (!headers.TryGetValues("X-Evritro-AssetId", out IEnumerable<string> assetIdStrings))
            {
                assetId = GetDeviceIdFromRequestHeaders(headers);
            }
            else
            {
                // Only the first value is used when the header repeats; an empty value list gives
                // null, which fails the Guid parse below.
                assetId = assetIdStrings.FirstOrDefault();
            }

            if (Guid.TryParse(assetId, out Guid parsedAssetId))
            {
                return parsedAssetId;
            }

            throw new ApplicationException("Invalid asset Id in request.");
        }

        public Guid GetCustomerIdFromRequestHeaders(HttpRequestHeaders headers)
        {
            // Starting from empty means a missing header falls through to the failed parse and the
            // exception.
            string customerId = string.Empty;

            if (headers.TryGetValues("X-Evritro-CustomerId", out IEnumerable<string> customerIdStrings))
            {
                customerId = customerIdStrings.FirstOrDefault();
            }

            if (Guid.TryParse(customerId, out Guid parsedCustomerId))
            {
                return parsedCustomerId;
            }

            throw new ApplicationException("Invalid customer Id in request.");
        }

        public string GetAttestationTokenFromRequestHeaders(HttpRequestHeaders headers)
        {
            string attestationToken = string.Empty;

            if (headers.TryGetValues("X-Evritro-AttestationToken", out IEnumerable<string> attestationStrings))
            {
                attestationToken = attestationStrings.FirstOrDefault();
            }

            // The check is IsNullOrEmpty, not IsNullOrWhiteSpace, so a token made only of spaces
            // is returned as is.
            if (!string.IsNullOrEmpty(attestationToken))
            {
                return attestationToken;
            }

            throw new ApplicationException("Invalid attestation token in request.");
        }

        public Guid GetAssetIdFromDictionary(IDictionary<string, IEnumerable<string>> headers)
        {
            // There is no device-id fallback here, unlike GetAssetIdFromRequestHeaders: a missing
            // or blank header gives null and the exception below.
            var assetIdString = ExtractIdFromXEvritroHeader(headers, "X-Evritro-AssetId");
            if(Guid.TryParse(assetIdString, out Guid parsedAssetId))
            {
                return parsedAssetId;
            }

            throw new ApplicationException("Invalid asset Id in request.");
        }

        public string GetDeviceIdFromRequestHeaders(HttpRequestHeaders headers)
        {
            var headerDict = ExtractHeaders(headers);
            return GetDeviceIdFromDictionary(headerDict);
        }

        public string GetDeviceIdFromDictionary(IDictionary<string, IEnumerable<string>> headerDict)
        {
            return InternalGetDeviceIdFromDictionary(headerDict);
        }

        public string GetSessionIdFromRequestHeaders(HttpRequestHeaders headers)
        {
            var headerDict = ExtractHeaders(headers);
            return GetSessionIdFromDictionary(headerDict);
        }

        public string GetSessionIdFromDictionary(IDictionary<string, IEnumerable<string>> headerDict)
        {
            return InternalGetSessionIdFromDictionary(headerDict);
        }

        private IDictionary<string, IEnumerable<string>> ExtractHeaders(HttpRequestHeaders headers)
        {
            // Stays null for null headers; the internal lookups then return UnknownValue.
            IDictionary<string, IEnumerable<string>> headerDict = null;

            if (headers != null)
            {
                // The result uses the default case-sensitive string comparer, which is why
                // ExtractIdFromXEvritroHeader scans keys case-insensitively, while the Referer
                // lookup needs the exact spelling.
                headerDict = headers.ToDictionary(k => k.Key, v => v.Value);
            }

            return headerDict;
        }

        private string ExtractSessionIdFromAuthHeader(IDictionary<string, IEnumerable<string>> headers)
        {
            string sessionId = null;

            // Only ApplicationException is swallowed, so the lookup falls through to the next
            // source; any other exception from the parser reaches the caller.
            try
            {
                var token = _authorizationHeaderParser.TryRetrieveTokenFromHeader(headers);

                if (!string.IsNullOrWhiteSpace(token))
                {
                    sessionId = token;
                }
            }
            catch (ApplicationException)
            {
                //ignore any errors here
            }

            return sessionId;
        }

        private string ExtractIdFromReferrerQuery(IDictionary<string, IEnumerable<string>> headers, string id)
        {
            string queryId = null;
            // Accepts both the standard HTTP spelling and the dictionary spelling; key matching
            // here is exact-case.
            if (headers.TryGetValue("Referer", out IEnumerable<string> referrers) || headers.TryGetValue("Referrer", out referrers))
            {
                if (referrers != null && referrers.Count() > 0)
                {
                    var referrer = referrers.First();

                    var uri = referrer.Split('?');

                    if (uri.Count() > 1)
                    {
                        NameValueCollection qscoll = HttpUtility.ParseQueryString(uri[1], false);

                        // The key test ignores case; a referrer without the parameter leaves
                        // queryId null.
                        if (qscoll != null && qscoll.AllKeys.Contains(id, StringComparer.OrdinalIgnoreCase))
                        {
                            queryId = qscoll[id];
                        }
                    }
                }
            }

            return queryId;
        }

        public string ExtractIdFromXEvritroHeader(IDictionary<string, IEnumerable<string>> headers, string XEvritroHeader)
        {
            string xEvritroId = null;
            // Enumeration order decides which key wins if several differ only by case.
            var headerKey = headers.Keys.FirstOrDefault(k => k.Equals(XEvritroHeader, StringComparison.InvariantCultureIgnoreCase)); //headers keys are case insensitive

            if (headerKey != null)
            {
                var assetIds = headers[headerKey];
                if (assetIds != null && assetIds.Count() > 0)
                {
                    // A blank first value is treated as absent, so later values are never
                    // consulted and null is returned.
                    if (!string.IsNullOrWhiteSpace(assetIds.First()))
                    {
                        return assetIds.First();
                    }
                }
            }

            return xEvritroId;
        }

        private string InternalGetDeviceIdFromDictionary(IDictionary<string, IEnumerable<string>> headers)
        {
            if (headers == null || headers.Count == 0)
            {
                return UnknownValue;
            }

            // Sources are tried in order: auth token, Referer "deviceid" parameter,
            // X-Evritro-DeviceId header, X-Evritro-SessionId header. The first non-blank result
            // ends the search.
            string deviceId = ReconcileDeviceId(ExtractSessionIdFromAuthHeader(headers).ExtractAssetId());

            if (!string.IsNullOrWhiteSpace(deviceId)) { return deviceId; }

            deviceId = ReconcileDeviceId(ExtractIdFromReferrerQuery(headers, "deviceid").ExtractAssetId());

            if (!string.IsNullOrWhiteSpace(deviceId)) { return deviceId; }

            // Only this source skips ReconcileDeviceId, so its value is returned without the Guid
            // check.
            deviceId = ExtractIdFromXEvritroHeader(headers, "X-Evritro-DeviceId").ExtractAssetId();

            if (!string.IsNullOrWhiteSpace(deviceId)) { return deviceId; }

            deviceId = ReconcileDeviceId(ExtractIdFromXEvritroHeader(headers, "X-Evritro-SessionId").ExtractAssetId());

            if (!string.IsNullOrWhiteSpace(deviceId)) { return deviceId; }

            return UnknownValue;
        }

        private string InternalGetSessionIdFromDictionary(IDictionary<string, IEnumerable<string>> headers)
        {
            if (headers == null || headers.Count == 0)
            {
                return UnknownValue;
            }

            // Same source order as the device lookup, minus the X-Evritro-DeviceId header. Values
            // are returned raw, with no ExtractAssetId or Guid reconciliation.
            string sessionId = ExtractSessionIdFromAuthHeader(headers);

            if (!string.IsNullOrWhiteSpace(sessionId)) { return sessionId; }

            sessionId = ExtractIdFromReferrerQuery(headers, "sessionid");

            if (!string.IsNullOrWhiteSpace(sessionId)) { return sessionId; }

            sessionId = ExtractIdFromXEvritroHeader(headers, "X-Evritro-SessionId");

            if (!string.IsNullOrWhiteSpace(sessionId)) { return sessionId; }

            // When every source is exhausted the result is this separate marker, while an empty
            // dictionary gives UnknownValue.
            return "invalid sessionId";
        }

        private bool IsMacAddress(string input)
        {
            return !string.IsNullOrEmpty(input) && MacRegex.IsMatch(input.Replace(" ", "").Replace(":", "").Replace("-", ""));
        }

        private string ReconcileDeviceId(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }

            string deviceId = null;

            // Non-Guid input gives null, so the caller moves on to the next source. A parsed Guid
            // is re-emitted in lowercase hyphenated form, e.g.
            // "{ABCD0000-0000-0000-0000-000000000001}" becomes
            // "abcd0000-0000-0000-0000-000000000001".
            if (Guid.TryParse(input, out Guid deviceGuid))
            {
                deviceId = deviceGuid.ToString();
            }

            return deviceId;
        }
    }
}
