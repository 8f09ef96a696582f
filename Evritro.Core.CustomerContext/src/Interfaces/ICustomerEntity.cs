namespace Evritro.Core.CustomerContext.Interfaces
{
    /// <summary>
    /// The customer a piece of work runs for.
    /// </summary>
    public interface ICustomerEntity
    {
        string Id { get; }

        /// <summary>
        /// Extra data kept with the customer (e.g. asset or user id); null when the key is unknown.
        /// </summary>
        string GetAdditionalDataByKey(string key);
    }
}
