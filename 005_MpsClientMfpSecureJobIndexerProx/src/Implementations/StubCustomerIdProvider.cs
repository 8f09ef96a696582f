/*
 * Supplies a class that can be used wherever an ICustomerIdProvider implementation is expected.
 */
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class StubCustomerIdProvider : ICustomerIdProvider
    {
        public Guid CustomerId => throw new NotImplementedException();
    }
}
