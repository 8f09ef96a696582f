#nullable enable
using Evritro.Core.CustomerContext.Interfaces;
using System;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Provides methods to enrich the logging customer context.
    /// </summary>
    public interface ICustomerContextHelper
    {
        /// <summary>
        /// Each overload starts a logging scope. The result can be null and should be disposed when
        /// the scope ends.
        /// </summary>
        ICustomerContext? BeginCustomerContext(Guid customerId);
        ICustomerContext? BeginCustomerContext(string customerId);
        /// <summary>
        /// These overloads also tag log entries with the asset and user.
        /// </summary>
        ICustomerContext? BeginCustomerContext(Guid customerId, string assetId, string? userId = null);
        ICustomerContext? BeginCustomerContext(string customerId, string assetId, string userId);
        /// <summary>
        /// The customer's context tagged with the asset; an empty customer id falls back to the
        /// configured default customer. Throws CustomerContextRetrievalException when a validator
        /// refuses the customer.
        /// </summary>
        ICustomerContext LoadFromCustomerOrFallback(Guid customerId, Guid assetId);
    }
}
