namespace mps.client.mfp.deployment.common.Interface
{
    /// <summary>
    /// The site registration loaded from the customer key, shared with the deployment code.
    /// </summary>
    public interface ICustomerSecrets
    {
        string CustomerId { get; set; }
        string ClientId { get; set; }
        string SiteKey { get; set; }
        string PrivateRsaKey { get; set; }
    }
}
