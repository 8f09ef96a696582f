using System.Net.Http;

namespace Evritro.IdentityModel
{
    /// <summary>
    /// Where access tokens are validated (the identity service's discovery document) and whether
    /// tokens already found valid are remembered until they expire.
    /// </summary>
    public class AccessTokenValidationOptions
    {
        public string Authority { get; set; }
        public bool EnableCaching { get; set; }
        public string CacheKeyPrefix { get; set; }
        public HttpClient HttpClient { get; set; }
    }
}
