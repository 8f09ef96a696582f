/*
 * Delegates signature checks to a remote key service. It posts the customer id, canonical data,
 * algorithm and signature as JSON to the service's VerifySignature path, and returns the service's
 * Success flag.
 */
using Newtonsoft.Json;
using Evritro.Net.Http.Canonicalization;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Authentication.MfpCustomerKey
{
    public class KeyServiceHttpMessageValidator : HttpMessageValidator
    {
        private readonly Uri _keyService;
        private readonly HttpClient _client;

        public KeyServiceHttpMessageValidator(Uri keyService, IHttpMessageCanonicalizer httpMessageCanonicalizer)
            : base(httpMessageCanonicalizer)
        {
            _keyService = keyService;
            // One HttpClient is created per validator and reused for every verification it sends.
            _client = new HttpClient();
        }

        protected override async Task<bool> VerifySigantureAsync(AuthenticationParameters parameters, CanonicalizationResult canonicalizationResult)
        {
            // The path is appended to the Uri's string form after a single slash.
            var uri = $"{_keyService}/VerifySignature";
            // Newtonsoft writes the property names as declared, so the service receives
            // CustomerId, Data, HashAlgorithm and Signature.
            var content = JsonConvert.SerializeObject(new VerifySignatureRequest
            {
                CustomerId = parameters.Credentials,
                Data = canonicalizationResult.Signature,
                HashAlgorithm = parameters.Algorithm,
                Signature = parameters.Signature
            });

            var response = await _client.SendAsync(new HttpRequestMessage(HttpMethod.Post, uri)
            {
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            });

            if (response == null)
            {
                throw new ArgumentException(nameof(response));
            }

            var json = await response.Content.ReadAsStringAsync();
            // If the JSON has no Success field, the flag keeps its default of false, so the
            // request counts as not verified.
            var contentResponse = JsonConvert.DeserializeObject<VerifySignatureResponse>(json);

            return contentResponse.Success;
        }

        private class VerifySignatureRequest
        {
            public string CustomerId { get; set; }

            public string Data { get; set; }

            public string HashAlgorithm { get; set; }

            public string Signature { get; set; }
        }

        private class VerifySignatureResponse
        {
            public bool Success { get; set; }
        }
    }
}
