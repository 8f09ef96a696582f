using System;

namespace Evritro.Core.CustomerContext.Interfaces
{
    /// <summary>
    /// A scope in which <see cref="Customer"/> is the current customer; disposing it ends the scope.
    /// </summary>
    public interface ICustomerContext : IDisposable
    {
        ICustomerEntity Customer { get; }
    }
}
