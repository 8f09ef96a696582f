using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Evritro.DataProtection;
using Evritro.Net.Http.Authentication.MfpCustomerKey;
using Evritro.Net.Http.Canonicalization;
using Xunit;

namespace Security.Tests.MfpCustomerKeySigning
{
    public class RequestSigningTests
    {
        private readonly InMemoryKey _key = InMemoryKey.Shared;

        private static HttpRequestMessage Request(string uri = "http://id.example.test:8443/login/client/registration?x=1", string body = "{\"a\":1}")
        {
            return new HttpRequestMessage(HttpMethod.Post, uri) { Content = new StringContent(body, Encoding.UTF8, "application/json") };
        }

        [Fact]
        public async Task Canonical_form_lists_service_method_target_headers_and_body_hash()
        {
            var result = await new HttpMessageCanonicalizer().CanonicalizeMessageAsync(new HttpRequestMessageAdapter(Request()), "Any");

            string bodyHash;
            using (var sha = SHA256.Create())
            {
                bodyHash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("{\"a\":1}")));
            }

            Assert.Equal(new[] { "host", "content-type" }, result.CanonicalizedHttpHeaders);
            Assert.Equal("Any\nPOST\n/login/client/registration?x=1\nhost:id.example.test:8443\ncontent-type:application/json; charset=utf-8\n" + bodyHash, result.Signature);
        }

        [Fact]
        public async Task Signed_request_validates_and_any_change_breaks_it()
        {
            var cache = new MfpCustomerKeyCache(_key);
            var signer = new KeyFileHttpMessageSigner(cache, new HttpMessageCanonicalizer());
            var validator = new KeyCacheHttpMessageValidator(cache, new HttpMessageCanonicalizer());

            var request = Request();
            request.Headers.Authorization = await signer.SignAsync(new HttpRequestMessageAdapter(request));
            var parameters = new AuthenticationParameters(request.Headers.Authorization);
            Assert.Equal("CK_RSA", request.Headers.Authorization.Scheme);
            Assert.Equal(_key.Key.CustomerId, parameters.Credentials);
            Assert.Equal(new[] { "host", "content-type" }, parameters.Headers);
            Assert.True(await validator.ValidateAsync(new HttpRequestMessageAdapter(request)));

            var otherBody = Request(body: "{\"a\":2}");
            otherBody.Headers.Authorization = request.Headers.Authorization;
            Assert.False(await validator.ValidateAsync(new HttpRequestMessageAdapter(otherBody)));

            var otherTarget = Request(uri: "http://id.example.test:8443/login/client/registration?x=2");
            otherTarget.Headers.Authorization = request.Headers.Authorization;
            Assert.False(await validator.ValidateAsync(new HttpRequestMessageAdapter(otherTarget)));

            var otherKey = new KeyCacheHttpMessageValidator(new MfpCustomerKeyCache(InMemoryKey.Other), new HttpMessageCanonicalizer());
            Assert.False(await otherKey.ValidateAsync(new HttpRequestMessageAdapter(request)));

            await Assert.ThrowsAsync<KeyNotFoundException>(() => validator.ValidateAsync(new HttpRequestMessageAdapter(Request())));
        }

        [Fact]
        public async Task Without_a_customer_key_nothing_is_signed()
        {
            var signer = new KeyFileHttpMessageSigner(new MfpCustomerKeyCache(new MfpCustomerKeyReader("/nonexistent/Registration/Key.dat")), new HttpMessageCanonicalizer());

            await Assert.ThrowsAsync<InvalidOperationException>(() => signer.SignAsync(new HttpRequestMessageAdapter(Request())));
        }
    }
}
