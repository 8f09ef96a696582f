/*
 * Hands out a fresh KM setup handler from the injected factory for a vendor string whose lowercase
 * form equals a fixed literal.
 */
using System;
using mps.client.mfp.deployment.common.Interface;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Implementation
{
    public class KmDeviceSetupHandlerProvider : IVendorSpecificSetupProvider
    {
        private readonly Func<Interface.IKmDeviceSetupHandler> _handlerFactory;

        public KmDeviceSetupHandlerProvider(Func<Interface.IKmDeviceSetupHandler> handlerFactory)
        {
            _handlerFactory = handlerFactory;
        }

        public bool SupportsVendor(string vendorStSring)
        {
            // A null vendor string throws NullReferenceException from ToLower.
            return vendorStSring.ToLower().Equals("dradevio");
        }

        public IDeviceSetupHandler GetVendorSpecificHandler()
        {
            return _handlerFactory();
        }
    }
}
