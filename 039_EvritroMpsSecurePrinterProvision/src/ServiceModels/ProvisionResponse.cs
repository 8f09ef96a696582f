/*
 * Base for provisioning responses, carrying the customer and a required operation identifier.
 */
using System;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    public abstract class ProvisionResponse
    {
        public Guid CustomerId { get; set; }

        public Guid ProvisioningOperationId { get; set; }
    }
}
