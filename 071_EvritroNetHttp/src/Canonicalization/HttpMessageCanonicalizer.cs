using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Canonicalization
{
    /// <summary>
    /// Canonical form, one item a line:
    /// service, upper-case method, path and query as sent, "name:value" for each chosen header
    /// (lower-case name, trimmed value, empty when missing), Base64 SHA-256 of the body.
    /// "host" comes from the request URI when the message carries no Host header.
    /// </summary>
    public class HttpMessageCanonicalizer : IHttpMessageCanonicalizer
    {
        /// <summary>
        /// Headers signed by default, when the message has them (host always).
        /// </summary>
        public static readonly string[] DefaultHeaders = { "host", "content-type", "date" };

        public async Task<CanonicalizationResult> CanonicalizeMessageAsync(IHttpMessage message, string service, string[] headers = null)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            var names = (headers ?? DefaultHeaders.Where(h => h == "host" || message.Headers.ContainsKey(h)).ToArray())
                .Where(h => !string.IsNullOrWhiteSpace(h))
                .Select(h => h.Trim().ToLowerInvariant())
                .ToArray();

            var builder = new StringBuilder();
            builder.Append(service ?? "").Append('\n');
            builder.Append(message.Method.ToUpperInvariant()).Append('\n');
            builder.Append(message.RequestUri.IsAbsoluteUri ? message.RequestUri.PathAndQuery : message.RequestUri.OriginalString).Append('\n');
            foreach (var name in names)
            {
                builder.Append(name).Append(':').Append(HeaderValue(message, name)).Append('\n');
            }

            using (var sha256 = SHA256.Create())
            {
                builder.Append(Convert.ToBase64String(sha256.ComputeHash(await message.ReadContentAsync().ConfigureAwait(false) ?? new byte[0])));
            }

            return new CanonicalizationResult
            {
                Signature = builder.ToString(),
                CanonicalizedHttpHeaders = names
            };
        }

        private static string HeaderValue(IHttpMessage message, string name)
        {
            if (message.Headers.TryGetValue(name, out var value))
            {
                return value?.Trim() ?? "";
            }

            return name == "host" && message.RequestUri.IsAbsoluteUri ? message.RequestUri.Authority : "";
        }
    }
}
