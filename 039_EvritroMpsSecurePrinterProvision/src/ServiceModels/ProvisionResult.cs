/*
 * Base provisioning request types: here the operation id is nullable, unlike in ProvisionResponse,
 * and the result subclass adds a client Result.
 */
using System;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    public abstract class ProvisionRequest
    {
        public Guid CustomerId { get; set; }

        public Guid? ProvisioningOperationId { get; set; }
    }

    public abstract class ProvisionResultRequest : ProvisionRequest
    {
        /// <summary>
        /// Results for secure printer provisioning operation.
        /// </summary>
        public ClientModels.Result Result { get; set; }
    }
}
