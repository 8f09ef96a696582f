/*
 * Turns a response into a 302 redirect. Its Location carries the session token, the encoded vendor
 * API path and any optional UI, vendor and extra values as query parameters. The target is the
 * first non-empty base among the gateway URL, the redirect data's BaseUri and the web service base
 * URL.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces.WebIntegration;
using Newtonsoft.Json;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class AwaRedirecter : IAwaRedirecter
    {
        private readonly IWebServiceEnvironment _webServiceEnvironment;
        private readonly IGatewayEnvironment _gatewayEnvironment;
        

        public AwaRedirecter(IWebServiceEnvironment webServiceEnvironment,
            IGatewayEnvironment gatewayEnvironment)
        {
            _webServiceEnvironment = webServiceEnvironment;
            _gatewayEnvironment = gatewayEnvironment;
        }

        /// <summary>
        /// Changes and returns the same response object; only its status code and Location header
        /// are set.
        /// </summary>
        public HttpResponseMessage GenerateRedirect(HttpResponseMessage response, IAwaRedirectData redirectData)
        {
            response.StatusCode = HttpStatusCode.Found;
            // A collection parsed from an empty string URL-encodes its values when turned into a
            // string, so '+', '/' and '=' in the Base64 vendor path reach the query intact.
            var queryParameters = HttpUtility.ParseQueryString(string.Empty);
            queryParameters.Set("token", redirectData.SessionId);
            queryParameters.Set("vendorApi", redirectData.EncodedVendorApi);
            if(!string.IsNullOrEmpty(redirectData.UI))
            {
                queryParameters.Set("UI", redirectData.UI);
            }
            if(!string.IsNullOrEmpty(redirectData.Vendor))
            {
                queryParameters.Set("vendor", redirectData.Vendor);
            }            
            if (redirectData.Other != null && redirectData.Other.Count > 0)
            {
                // All items go into one parameter, so ["a","b"] is sent as the single URL-encoded
                // value "a,b".
                queryParameters.Set("Other", string.Join(",", redirectData.Other));
            }
            
            var gatewayUrl = !string.IsNullOrEmpty(_gatewayEnvironment.Gatewayurl)
                ? _gatewayEnvironment.Gatewayurl
                : (!string.IsNullOrEmpty(redirectData.BaseUri) 
                    ? redirectData.BaseUri 
                    : _webServiceEnvironment.BaseUrl);
            var locationUrl = string.Format("{0}?{1}", gatewayUrl, queryParameters);
            // new Uri accepts only an absolute address here, so a relative base would throw
            // UriFormatException.
            response.Headers.Location = new Uri(locationUrl);
            return response;
        }
    }
}
