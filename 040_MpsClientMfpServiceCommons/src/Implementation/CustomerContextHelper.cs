/*
 * Builds customer contexts for a customer id given as a string or a Guid, optionally with asset
 * and user ids. The string overloads parse the id; when parsing fails they log an error and
 * continue with Guid.Empty instead of throwing. The Guid overloads build a customer entity through
 * one of two injected factory delegates and hand it to the context factory.
 * LoadFromCustomerOrFallback passes a null entity for Guid.Empty. SerializeDebug writes a
 * context's customer as JSON to the verbose log.
 */
namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using Evritro.Core.CustomerContext.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    /// <inheritdoc />
    public class CustomerContextHelper : ICustomerContextHelper
    {
        private readonly ICustomerContextFactory _customerContextFactory;
        /// <summary>
        /// Factory for the entity built from the customer id alone, used by the single-argument
        /// overloads.
        /// </summary>
        private readonly Func<Guid, ICustomerEntity> _customerFactory;
        /// <summary>
        /// Factory taking customer id, asset id and user id, used by the three-argument overloads
        /// and by LoadFromCustomerOrFallback.
        /// </summary>
        private readonly Func<Guid, string, string, ICustomerEntity> _customerFactory2;
        private readonly ILogProvider _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerContextHelper"/> class.
        /// </summary>
        /// <param name="customerContextFactory">Customer Context Factory.</param>
        /// <param name="customerFactory">Customer Factory.</param>
        /// <param name="customerFactory2">Customer Factory(OverLoad).</param>
        /// <param name="logger">Log Provider.</param>
        public CustomerContextHelper(ICustomerContextFactory customerContextFactory, Func<Guid, ICustomerEntity> customerFactory, Func<Guid, string, string, ICustomerEntity> customerFactory2, ILogProvider logger)
        {
            this._customerContextFactory = customerContextFactory;
            this._customerFactory = customerFactory;
            this._customerFactory2 = customerFactory2;
            this._logger = logger;
        }

        /// <inheritdoc />
        public ICustomerContext BeginCustomerContext(string customerId)
        {
            // Guid.TryParse returns false for null, empty or malformed text. For example, "abc"
            // then continues as Guid.Empty.
            if (!Guid.TryParse(customerId, out Guid cId))
            {
                this._logger.Runtime.LogError(Vendor.Mps, "Unable to ascertain customer Id from string");
                // No check for Guid.Empty follows, so the factory receives it like any other id.
                return this.BeginCustomerContext(Guid.Empty);
            }

            return this.BeginCustomerContext(cId);
        }

        /// <inheritdoc />
        public ICustomerContext BeginCustomerContext(Guid customerId)
        {
            return this._customerContextFactory.Create(this._customerFactory(customerId));
        }

        /// <inheritdoc />
        public ICustomerContext BeginCustomerContext(string customerId, string assetId, string userId)
        {
            if (!Guid.TryParse(customerId, out Guid cId))
            {
                this._logger.Runtime.LogError(Vendor.Mps, "Unable to ascertain customer Id from string");
                // The asset and user ids are still passed through unchanged when the customer id
                // cannot be parsed.
                return this.BeginCustomerContext(Guid.Empty, assetId, userId);
            }

            return this.BeginCustomerContext(cId, assetId, userId);
        }

        /// <inheritdoc />
        public ICustomerContext BeginCustomerContext(Guid customerId, string assetId, string userId = null)
        {
            // userId defaults to null, so a caller with only an asset id gets the same factory
            // call with a null user id.
            return this._customerContextFactory.Create(this._customerFactory2(customerId, assetId, userId));
        }

        /// <inheritdoc />
        public ICustomerContext LoadFromCustomerOrFallback(Guid customerId, Guid assetId)
        {
            // The factory gives the configured default customer for a null entity.
            return this._customerContextFactory.Create(customerId == Guid.Empty ? null : this._customerFactory2(customerId, assetId.ToString(), null));
        }

        /// <summary>
        /// Writes the context's customer as JSON to the verbose runtime log.
        /// </summary>
        public static void SerializeDebug(ICustomerContext customerContext, ILogProvider logger)
        {
            // A null context or a null customer is serialized as the JSON text null rather than
            // throwing.
            logger.Runtime.LogVerbose(Vendor.Mps, "[CustomerContextHelper.SerializeDebug] " + Newtonsoft.Json.JsonConvert.SerializeObject(customerContext?.Customer));
        }
    }
}
