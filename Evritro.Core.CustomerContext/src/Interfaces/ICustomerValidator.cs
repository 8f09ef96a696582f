namespace Evritro.Core.CustomerContext.Interfaces
{
    public interface ICustomerValidator
    {
        bool Validate(ICustomerEntity customer, out string reason);
    }
}
