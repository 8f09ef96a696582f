using System;
using Mps.Client.Mfp.Solvimex.Deployment.Interface;
using mps.client.mfp.deployment.common.Interface;


namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    public class SolvimexDeviceSetupHandlerProvider : IVendorSpecificSetupProvider
    {
        private readonly Func<ISolvimexDeviceSetupHandler> _handlerFactory;

        public SolvimexDeviceSetupHandlerProvider(Func<ISolvimexDeviceSetupHandler> handlerFactory)
        {
            _handlerFactory = handlerFactory;
        }

        public bool SupportsVendor(string vendorString)
        {
            // Lowercases with the current culture and compares exactly, so "Solvimex" matches but "
            // solvimex" does not. A null vendor string throws NullReferenceException.
            return vendorString.ToLower() == "solvimex";
        }

        /// <summary>
        /// This is the method which creates an instance of the SolvimexDeviceSetupHandler whenever needed.
        /// </summary>
        /// <returns></returns>
        public IDeviceSetupHandler GetVendorSpecificHandler()
        {
             // The handler is registered per dependency, so each call returns a new instance.
             return _handlerFactory();          
        }
    }
}
