using System;
using ElteLix.Mps.Mfp.Hp.PermissionsStore.Interfaces;

namespace Mps.Client.Mfp.Hp.PermissionsStore.WebApi.Interfaces
{
    /// <summary>
    /// Picks the permissions store for a customer's devices.
    /// </summary>
    public interface IPermissionsStoreProvider
    {
        IPermissionsStore GetStore(Guid customerId);
    }
}
