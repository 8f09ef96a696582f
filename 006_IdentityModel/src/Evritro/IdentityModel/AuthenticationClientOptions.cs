using IdentityModel.Client;
using Evritro.IdentityModel.Logging;

namespace Evritro.IdentityModel
{
    public class AuthenticationClientOptions
    {
        public IAuthenticationClientCredentialsProvider ClientCredentialsProvider { get; set; }

        /// <summary>
        /// The identity service's discovery document: token, user info, device and key endpoints.
        /// </summary>
        public DiscoveryCache DiscoveryCache { get; set; }

        /// <summary>
        /// When a token response carries no identity token, the user's claims are loaded from the
        /// user info endpoint.
        /// </summary>
        public bool LoadUserInfo { get; set; }

        /// <summary>
        /// Lets card sign-in send the card as read with a login provider named by the caller.
        /// </summary>
        public bool EnableRawCardAuthenticationSupport { get; set; }

        public ILoggingAdapter LoggingAdapter { get; set; } = new BaseLoggingAdapter();
    }
}
