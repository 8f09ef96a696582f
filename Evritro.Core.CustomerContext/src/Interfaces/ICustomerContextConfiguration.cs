namespace Evritro.Core.CustomerContext.Interfaces
{
    public interface ICustomerContextConfiguration
    {
        /// <summary>
        /// When false, contexts are still created but never become current.
        /// </summary>
        bool Enabled { get; }

        ICustomerEntity DefaultCustomer { get; }
    }
}
