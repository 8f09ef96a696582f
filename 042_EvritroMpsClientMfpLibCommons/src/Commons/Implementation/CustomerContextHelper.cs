/*
 * Builds customer contexts from a customer id given either as a string or as a Guid, optionally
 * with an asset id and user id. Each string overload parses the id and forwards to the matching
 * Guid overload. Each Guid overload makes an entity through one of two injected factory delegates
 * and hands it to the context factory, with false as the second argument.
 */
using System;
using Evritro.Core.CustomerContext.Interfaces;
using Microsoft.Extensions.Logging;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using ElteLix.Mps.Client.Mfp;
using Constants = ElteLix.Mps.Client.Mfp.Constants;

namespace Evritro.MpsClientMfpLibCommons.Commons.Implementation
{
    public class CustomerContextHelper : ICustomerContextHelper
    {
        private readonly ICustomerContextFactory _customerContextFactory;
        /// <summary>
        /// Entity factory used by the overloads that take only a customer id.
        /// </summary>
        private readonly Func<Guid, ICustomerEntity> _customerFactory;
        /// <summary>
        /// Entity factory used by the overloads that also carry an asset id and a user id.
        /// </summary>
        private readonly Func<Guid, string, string, ICustomerEntity> _customerFactory2;
        private readonly ILogger<CustomerContextHelper> _logger;

        public CustomerContextHelper(
            ICustomerContextFactory customerContextFactory, 
            Func<Guid, ICustomerEntity> customerFactory, 
            Func<Guid, string, string, ICustomerEntity> customerFactory2,
            ILogger<CustomerContextHelper> logger)
        {
            _customerContextFactory = customerContextFactory;
            _customerFactory = customerFactory;
            _customerFactory2 = customerFactory2;
            _logger = logger;
        }

        public ICustomerContext BeginCustomerContext(string customerId)
        {
            // TryParse fails on null, blank or non-Guid text. Instead of throwing, the method logs
            // the error without the offending value and still creates a context, using Guid.Empty
            // as the id.
            if (!Guid.TryParse(customerId, out var customerIdAsUuidKey))
            {
                _logger.Log(LogLevel.Error, $"{Constants.Vendor.Hp}: Unable to ascertain customer Id from string");
                return BeginCustomerContext(Guid.Empty);
            } 

            return BeginCustomerContext(customerIdAsUuidKey);

        }

        public ICustomerContext BeginCustomerContext(Guid customerId)
        {
            return _customerContextFactory.Create(_customerFactory(customerId), false);
        }

        public ICustomerContext BeginCustomerContext(string customerId, string assetId, string userId)
        {
            // Uses the same fallback as the id-only overload. The asset id and user id pass
            // through unchanged even when the customer id cannot be parsed.
            if (!Guid.TryParse(customerId, out var customerIdAsUuidKey))
            {
                _logger.Log(LogLevel.Error, $"{Constants.Vendor.Hp}: Unable to ascertain customer Id from string");
                return BeginCustomerContext(Guid.Empty, assetId, userId);
            }

            return BeginCustomerContext(customerIdAsUuidKey, assetId, userId);
        }
        
        public ICustomerContext BeginCustomerContext(Guid customerId, string assetId, string userId )
        {
            return _customerContextFactory.Create(_customerFactory2(customerId, assetId, userId), false);
        }
    }
}
