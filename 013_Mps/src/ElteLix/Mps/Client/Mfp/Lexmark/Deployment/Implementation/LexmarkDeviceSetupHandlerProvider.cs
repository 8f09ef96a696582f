/*
 * Picks the Lexmark setup handler for a vendor name that matches "lexmark" in any letter case, and
 * produces it by calling the injected factory each time one is requested.
 */
using System;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface;

namespace ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Implementation
{
    internal class LexmarkDeviceSetupHandlerProvider : IVendorSpecificSetupProvider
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
            // A null vendor string throws here, and "LEXMARK" also matches.
            return vendorStString.ToLower() == "lexmark";
        }
    }
}
