/*
 * Lets vendor-neutral code pick Lexmark handling: SupportsVendor matches the vendor string
 * case-insensitively against "lexmark", and GetVendorSpecificHandler calls the injected factory to
 * build a handler each time.
 */
using System;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface;

namespace Mps.Client.Mfp.Lexmark.Deployment.Implementation
{
    public class LexmarkDeviceSetupHandlerProvider : IVendorSpecificSetupProvider
    {
        private readonly Func<ILexmarkDeviceSetupHandler> _handlerFactory;

        public LexmarkDeviceSetupHandlerProvider(Func<ILexmarkDeviceSetupHandler> handlerFactory)
        {
            _handlerFactory = handlerFactory;
        }

        public IDeviceSetupHandler GetVendorSpecificHandler()
        {
            return _handlerFactory();
        }

        public bool SupportsVendor(string vendorStString)
        {
            // ToLower uses the current culture; a null vendor string throws.
            return vendorStString.ToLower() == "lexmark";
        }
    }
}
