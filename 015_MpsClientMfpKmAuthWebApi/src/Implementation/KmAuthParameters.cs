namespace Mps.Client.Mfp.Km.Auth.WebApi.Implementation
{
    /// <summary>
    /// Parameters collected from the deeplinked URI.
    /// </summary>
    public class KmAuthParameters
    {
        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the name of the authenticating application.
        /// </summary>
        public string AuthAppName { get; set; }

        /// <summary>
        /// Gets or sets the id of the authenticating application.
        /// </summary>
        public string AuthAppId { get; set; }
    }
}
