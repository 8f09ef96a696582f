namespace Mps.Client.Mfp.Km.Commons.Constants
{
    /// <summary>
    /// Names of the logger configurations the KM parts ask for.
    /// </summary>
    public static class ConfigConstants
    {
        /// <summary>
        /// The KM OpenAPI service's logger configuration.
        /// </summary>
        public const string KmServiceConfig = "KmService";
    }
}
