using System.Collections.Generic;
using Evritro.Core.CustomerContext.Interfaces;

namespace Evritro.Core.CustomerContext.Implementation
{
    public class CustomerContextFactory : ICustomerContextFactory
    {
        private readonly CustomerContextAccessor _accessor;
        private readonly ICustomerContextConfiguration _configuration;
        private readonly IEnumerable<ICustomerValidator> _validators;

        public CustomerContextFactory(ICustomerContextAccessor accessor, ICustomerContextConfiguration configuration, IEnumerable<ICustomerValidator> validators)
        {
            _accessor = accessor as CustomerContextAccessor;
            _configuration = configuration;
            _validators = validators ?? new ICustomerValidator[0];
        }

        public ICustomerContext Create(ICustomerEntity customer)
        {
            return Create(customer, false);
        }

        public ICustomerContext Create(ICustomerEntity customer, bool isDefault)
        {
            // No customer falls back to the configured default customer.
            customer = customer ?? _configuration?.DefaultCustomer;

            foreach (var validator in _validators)
            {
                if (!validator.Validate(customer, out var reason))
                {
                    throw new CustomerContextRetrievalException(reason);
                }
            }

            var enabled = _configuration == null || _configuration.Enabled;
            return new CustomerContext(customer, enabled ? _accessor : null, isDefault);
        }

        private sealed class CustomerContext : ICustomerContext
        {
            private readonly CustomerContextAccessor _accessor;
            private readonly bool _isDefault;
            private readonly ICustomerContext _previous;
            private bool _disposed;

            public CustomerContext(ICustomerEntity customer, CustomerContextAccessor accessor, bool isDefault)
            {
                Customer = customer;
                _accessor = accessor;
                _isDefault = isDefault;
                if (_accessor == null)
                {
                    return;
                }

                if (_isDefault)
                {
                    _previous = _accessor.DefaultContext;
                    _accessor.DefaultContext = this;
                }
                else
                {
                    _previous = _accessor.Current;
                    _accessor.Current = this;
                }
            }

            public ICustomerEntity Customer { get; }

            public void Dispose()
            {
                if (_disposed || _accessor == null)
                {
                    return;
                }

                _disposed = true;
                // Only the innermost context restores its predecessor; a context disposed out of
                // order leaves the newer one in place.
                if (_isDefault)
                {
                    if (ReferenceEquals(_accessor.DefaultContext, this))
                    {
                        _accessor.DefaultContext = _previous;
                    }
                }
                else if (ReferenceEquals(_accessor.Current, this))
                {
                    _accessor.Current = _previous;
                }
            }
        }
    }
}
