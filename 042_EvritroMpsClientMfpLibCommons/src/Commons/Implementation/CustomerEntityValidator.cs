/*
 * Accepts a customer only if it is non-null and its Id is non-blank text that Guid.TryParse can
 * read. Every path sets reason along with the result.
 */
using System;
using Evritro.Core.CustomerContext.Interfaces;

namespace Evritro.MpsClientMfpLibCommons.Commons.Implementation
{
    public class CustomerEntityValidator : ICustomerValidator
    {
        public virtual bool Validate(ICustomerEntity customer, out string reason)
        {
            if (customer == null || string.IsNullOrWhiteSpace(customer.Id))
            {
                reason = "Customer not allowed to be null or empty";
                return false;
            }

            // Any Guid format that TryParse reads passes, not only the lowercase form.
            if (!Guid.TryParse(customer.Id, out _))
            {
                reason = "Customer id must be a valid Guid";
                return false;
            }

            reason = "Customer valid.";
            return true;
        }
    }
}
