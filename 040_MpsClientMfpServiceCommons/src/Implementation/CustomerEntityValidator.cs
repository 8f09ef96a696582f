namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using Evritro.Core.CustomerContext.Interfaces;

    /// <summary>
    /// Validator that uses a CustomerEntity to determine whether a Customer is valid or not.
    /// </summary>
    public class CustomerEntityValidator : ICustomerValidator
    {
        /// <inheritdoc/>
        public virtual bool Validate(ICustomerEntity customer, out string reason)
        {
            if (customer == null || string.IsNullOrWhiteSpace(customer.Id))
            {
                reason = "Customer not allowed to be null or empty";
                return false;
            }

            // Any format Guid.TryParse accepts passes, including braces, no hyphens, upper case or
            // the empty Guid.
            if (!Guid.TryParse(customer.Id, out var _))
            {
                reason = "Customer id must be a valid Guid";
                return false;
            }

            reason = "Customer valid.";
            return true;
        }
    }
}
