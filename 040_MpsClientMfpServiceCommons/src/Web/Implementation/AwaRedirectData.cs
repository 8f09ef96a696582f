/*
 * Holds the values for one redirect: the constructor derives the base address from the incoming
 * request, and assigning Vendor derives the vendor API path and its Base64 form, which the
 * redirect builder reads.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class AwaRedirectData : IAwaRedirectData
    {
        private HttpRequestMessage _request;
        private string _vendor;

        public AwaRedirectData(HttpRequestMessage request)
        {
            _request = request;
            // Always uses https and the request's host and port, whatever scheme the request
            // itself used.
            BaseUri = $"https://{_request.RequestUri.Authority}/";
        }

        public string BaseUri { get; set; }
        public string SessionId { get; set; }
        public string VendorApi
        { 
            get
            {
                var value = Convert.FromBase64String(EncodedVendorApi);
                return Encoding.UTF8.GetString(value);
            }
            set
            {
                var uri = new Uri(value);
                var encBuffer = Convert.ToBase64String(Encoding.UTF8.GetBytes(uri.AbsolutePath));
                EncodedVendorApi = encBuffer;
            }
        }
        public string EncodedVendorApi { get; set; }
        public string UI { get; set; }
        public string Vendor
        {
            get
            {
                return _vendor;
            }
            set
            {
                _vendor = value;
                // Reads BaseUri at the moment of assignment, so BaseUri must already hold its
                // final value before Vendor is set.
                VendorApi = $"{BaseUri}{_vendor}/";
            }
        }
        public bool? Profile { get; set; }

        public List<string> Other { get; set; }

        public string FullRedirectPath => $"{BaseUri}?token={SessionId}&vendorApi={EncodedVendorApi}";
    }
}
