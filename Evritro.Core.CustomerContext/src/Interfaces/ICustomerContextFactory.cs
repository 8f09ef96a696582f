namespace Evritro.Core.CustomerContext.Interfaces
{
    public interface ICustomerContextFactory
    {
        ICustomerContext Create(ICustomerEntity customer);

        /// <summary>
        /// With <paramref name="isDefault"/> the context becomes the one used wherever no other is open.
        /// </summary>
        ICustomerContext Create(ICustomerEntity customer, bool isDefault);
    }
}
