/*
 * Initialize returns a WCF ServiceHost; the initializer is also IDisposable.
 */
using System;
using System.ServiceModel;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IServiceHostInitializer : IDisposable
    {
        ServiceHost Initialize();
    }
}
