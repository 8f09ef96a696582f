using System.Collections.Generic;
using System.Net.Http.Headers;

namespace Evritro.Rest.Serialization
{
    public static class UserAgentHeader
    {
        /// <summary>
        /// The product entries every service client adds to its User-Agent header.
        /// </summary>
        public static IEnumerable<ProductInfoHeaderValue> UserAgent { get; } = new[]
        {
            new ProductInfoHeaderValue("Evritro.Rest", typeof(UserAgentHeader).Assembly.GetName().Version.ToString())
        };
    }
}
