using System;
using Evritro.Core.CustomerContext.Interfaces;

namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Overloads take the customer id as a Guid or a string, optionally with asset and user ids.
    /// </summary>
    public interface ICustomerContextHelper
    {
        ICustomerContext BeginCustomerContext(Guid customerId);

        ICustomerContext BeginCustomerContext(string customerId);

        ICustomerContext BeginCustomerContext(Guid customerId, string assetId, string userId);

        ICustomerContext BeginCustomerContext(string customerId, string assetId, string userId);
    }
}
