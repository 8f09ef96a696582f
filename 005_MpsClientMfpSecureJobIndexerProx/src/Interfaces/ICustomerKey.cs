namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    /// <summary>
    /// Device registration
    /// </summary>
    public interface ICustomerKey
    {
        /// <summary>
        /// Identity of customer's site.
        /// </summary>
        string CustomerId { get; }

        /// <summary>
        /// The cloud client identity given to device.
        /// </summary>
        string ClientId { get; }

        /// <summary>
        /// Site-specific key used along with RSA key to provide access to customercrypt encrypted payloads.
        /// </summary>
        string SiteKey { get; }

        /// <summary>
        /// Private RSA key used to create shared secrets.
        /// </summary>
        string PrivateRsaKey { get; }
    }
}
