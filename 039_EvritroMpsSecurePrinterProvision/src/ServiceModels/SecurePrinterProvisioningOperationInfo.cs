using System;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Asset data for SecurePrinter provisioning request.
    /// </summary>
    public class SecurePrinterProvisioningOperationInfo
    {
        /// <summary>
        /// <see cref="ProvisioningOperationDto"/> identifier.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// <see cref="ProvisioningOperationDto"/> location in provisioning tree.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Asset identifier of secure printer being provisioned.
        /// </summary>
        public Guid AssetId { get; set; }

        /// <summary>
        /// Workflow operation status.
        /// </summary>
        public WorkflowState State { get; set; } = WorkflowState.Created;

        /// <summary>
        /// Provisioning operation execution progress.
        /// </summary>
        public ExecutionProgress Progress { get; set; }

        /// <summary>
        /// Provisioning operation expiration.
        /// </summary>
        public DateTime Expiration { get; set; } = DateTime.UtcNow + TimeSpan.FromHours(1);
    }
}
