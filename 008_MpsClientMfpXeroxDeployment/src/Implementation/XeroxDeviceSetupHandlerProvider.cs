/*
 * Lets vendor lookup find the Xerox handler: SupportsVendor matches the name "xerox" in any letter
 * case, and each GetVendorSpecificHandler call asks the injected factory for a handler.
 */
using Mps.Client.Mfp.Xerox.Deployment.Interface;
using mps.client.mfp.deployment.common.Interface;
using System;

namespace Mps.Client.Mfp.Xerox.Deployment.Implementation
{
    internal class XeroxDeviceSetupHandlerProvider : IVendorSpecificSetupProvider
    {
        private readonly Func<IXeroxDeviceSetupHandler> _handlerFactory;

        public XeroxDeviceSetupHandlerProvider(Func<IXeroxDeviceSetupHandler> handlerFactory)
        {
            _handlerFactory = handlerFactory;
        }

        public bool SupportsVendor(string vendorStSring)
        {
            // ToLower uses the current culture, and a null vendor string throws a
            // NullReferenceException.
            return vendorStSring.ToLower() == "xerox";
        }

        public IDeviceSetupHandler GetVendorSpecificHandler()
        {
            return _handlerFactory();
        }
    }
}
