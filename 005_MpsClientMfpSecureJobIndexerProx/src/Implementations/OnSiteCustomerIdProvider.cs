/*
 * Determines the customer id once, at construction, by reading the registration key file at
 * appdataLocation/Registration/Key.dat through the customer key service while blocking on the
 * async read. A missing key, an unreadable file or an id that is not a valid GUID all leave
 * CustomerId as Guid.Empty instead of throwing.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.IO;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class OnSiteCustomerIdProvider : ICustomerIdProvider
    {
        public Guid CustomerId { get; }

        public OnSiteCustomerIdProvider(
            IConfigurationReader configReader,
            ICustomerKeyService customerKeyService)
        {
            try
            {
                string keyFile = Path.Combine(configReader.GetSetting("generalSettings", "appdataLocation"), "Registration", "Key.dat");

                var customerKey = customerKeyService.GetCustomerKeyAsync(keyFile).GetAwaiter().GetResult();

                if (customerKey != null)
                {
                    CustomerId = new Guid(customerKey.CustomerId);
                }
                else
                {
                    CustomerId = Guid.Empty;
                }
            }
            catch (Exception)
            {
                CustomerId = Guid.Empty;
            }
        }
    }
}
