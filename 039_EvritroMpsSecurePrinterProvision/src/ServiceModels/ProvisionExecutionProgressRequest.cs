using System;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to update a SecurePrinter provisioning operation execution progress.
    /// </summary>
    public class ProvisionExecutionProgressRequest : ProvisionRequest
    {
        /// <summary>
        /// Execution progress.
        /// </summary>
        public ExecutionProgress Progress { get; set; }
    }
}
