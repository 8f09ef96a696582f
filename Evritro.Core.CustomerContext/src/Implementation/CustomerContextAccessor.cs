using System.Threading;
using Evritro.Core.CustomerContext.Interfaces;

namespace Evritro.Core.CustomerContext.Implementation
{
    /// <summary>
    /// Keeps the open context per asynchronous call flow, so parallel requests each see their own customer.
    /// </summary>
    public class CustomerContextAccessor : ICustomerContextAccessor
    {
        private readonly AsyncLocal<ICustomerContext> _current = new AsyncLocal<ICustomerContext>();

        public ICustomerContext Context => _current.Value ?? DefaultContext;

        internal ICustomerContext DefaultContext { get; set; }

        internal ICustomerContext Current
        {
            get => _current.Value;
            set => _current.Value = value;
        }
    }
}
