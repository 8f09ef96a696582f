namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    /// <summary>
    /// Customer key registration provider. Used when signaling to customer-cloud that it should register.
    /// </summary>
    public interface ICustomerKeyService
    {
        /// <summary>
        /// Gets or creates site registration information.
        /// </summary>
        /// <param name="keyfile">File path where site registration is stored, or should be stored.</param>
        /// <returns>A registration containing device and site identities.</returns>
        Task<ICustomerKey> GetCustomerKeyAsync(string keyfile);
    }
}
