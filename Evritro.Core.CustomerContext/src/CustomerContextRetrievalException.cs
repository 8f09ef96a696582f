using System;

namespace Evritro.Core.CustomerContext
{
    /// <summary>
    /// Thrown when no context can be created for a customer, e.g. when a validator rejects it.
    /// </summary>
    public class CustomerContextRetrievalException : Exception
    {
        public CustomerContextRetrievalException(string message)
            : base(message)
        {
        }
    }
}
