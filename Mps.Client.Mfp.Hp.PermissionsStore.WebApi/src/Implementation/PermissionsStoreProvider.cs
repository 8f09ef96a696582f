using System;
using ElteLix.Mps.Mfp.Hp.PermissionsStore.Implementation;
using ElteLix.Mps.Mfp.Hp.PermissionsStore.Interfaces;
using Mps.Client.Mfp.Hp.PermissionsStore.WebApi.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

namespace Mps.Client.Mfp.Hp.PermissionsStore.WebApi.Implementation
{
    /// <summary>
    /// On site the permissions are kept in the local SQLite file; a cloud-based site service keeps
    /// them as the asset's runtime data in the data service.
    /// </summary>
    public class PermissionsStoreProvider : IPermissionsStoreProvider
    {
        private readonly ISecurePullPrintEnvironment _sppEnvironment;
        private readonly Lazy<LocalPermissionsStore> _localStore;
        private readonly Func<Guid, BeaconPermissionsStore> _beaconStoreFactory;

        public PermissionsStoreProvider(ISecurePullPrintEnvironment sppEnvironment,
            Lazy<LocalPermissionsStore> localStore,
            Func<Guid, BeaconPermissionsStore> beaconStoreFactory)
        {
            _sppEnvironment = sppEnvironment;
            _localStore = localStore;
            _beaconStoreFactory = beaconStoreFactory;
        }

        public IPermissionsStore GetStore(Guid customerId)
        {
            if (_sppEnvironment.IsCloudBasedSiteService)
            {
                return _beaconStoreFactory(customerId);
            }

            return _localStore.Value;
        }
    }
}
