/*
 * Lets the deployment choose this vendor's handler: the vendor string is matched against
 * "dradevio", and a handler is taken from the factory on each request.
 */
using System;
using Mps.Client.Mfp.Km.Deployment.Interface;
using mps.client.mfp.deployment.common.Interface;

namespace Mps.Client.Mfp.Km.Deployment.Implementation
{
    public class KmDeviceSetupHandlerProvider : IVendorSpecificSetupProvider
    {
        private readonly Func<IKmDeviceSetupHandler> _handlerFactory;

        public KmDeviceSetupHandlerProvider(Func<IKmDeviceSetupHandler> handlerFactory)
        {
            _handlerFactory = handlerFactory;
        }

        public bool SupportsVendor(string vendorStSring)
        {
            // The comparison ignores case, so "DradeVio" matches. A null vendor string throws
            // NullReferenceException at ToLower.
            return vendorStSring.ToLower() == "dradevio";
        }

        public IDeviceSetupHandler GetVendorSpecificHandler()
        {
            return _handlerFactory.Invoke();
        }
    }
}
