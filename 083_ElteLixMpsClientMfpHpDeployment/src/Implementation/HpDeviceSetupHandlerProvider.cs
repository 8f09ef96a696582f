/*
 * Hands out HP setup handlers for devices whose vendor string equals "hewlett-packard" ignoring
 * case, obtaining each handler from the injected factory.
 */
using System;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    public class HpDeviceSetupHandlerProvider : IVendorSpecificSetupProvider
    {
        private readonly Func<IHpDeviceSetupHandler> _handlerFactory;

        public HpDeviceSetupHandlerProvider(Func<IHpDeviceSetupHandler> handlerFactory)
        {

            _handlerFactory = handlerFactory;
        }

        public bool SupportsVendor(string vendorStSring)
        {
            return vendorStSring.ToLower() == "hewlett-packard";
        }


        /// <summary>
        /// Each call invokes the factory again instead of caching a handler.
        /// </summary>
        public IDeviceSetupHandler GetVendorSpecificHandler()
        {
            return _handlerFactory.Invoke();
        }

    }
}
