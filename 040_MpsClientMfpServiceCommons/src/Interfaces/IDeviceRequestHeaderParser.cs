/*
 * Contract for reading device identity values from request headers, given either as typed
 * HttpRequestHeaders or as a plain name-to-values dictionary; asset and customer ids come back as
 * Guid, the rest as strings.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IDeviceRequestHeaderParser
    {
        Guid GetAssetIdFromRequestHeaders(HttpRequestHeaders headers);
        Guid GetCustomerIdFromRequestHeaders(HttpRequestHeaders headers);
        string GetAttestationTokenFromRequestHeaders(HttpRequestHeaders headers);
        /// <summary>
        /// The device id has only a dictionary form; there is no HttpRequestHeaders overload for
        /// it.
        /// </summary>
        string GetDeviceIdFromDictionary(IDictionary<string, IEnumerable<string>> headers);
        string GetSessionIdFromRequestHeaders(HttpRequestHeaders Headers);
        string GetSessionIdFromDictionary(IDictionary<string, IEnumerable<string>> headers);
        Guid GetAssetIdFromDictionary(IDictionary<string, IEnumerable<string>> headers);
    }
}
