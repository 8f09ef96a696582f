/*
 * Copies the four fields of an MfpCustomerKey into a read-only key object. When the client id is
 * null or empty, a newly generated GUID string is used instead.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using Evritro.DataProtection;
    using Interfaces;

    public class CustomerKey : ICustomerKey
    {
        public string CustomerId { get; private set; }

        public string ClientId { get; private set; }

        public string SiteKey { get; private set; }

        public string PrivateRsaKey { get; private set; }

        public CustomerKey(MfpCustomerKey customerKey)
        {
            this.CustomerId = customerKey.CustomerId;
            this.ClientId = customerKey.ClientId;
            this.SiteKey = customerKey.SiteKey;
            this.PrivateRsaKey = customerKey.PrivateRsaKey;

            // The generated id differs for every instance, so a key without a stored client id
            // gets a different one each time it is loaded.
            if (string.IsNullOrEmpty(ClientId))
            {
                ClientId = Guid.NewGuid().ToString();
            }
        }
    }
}
