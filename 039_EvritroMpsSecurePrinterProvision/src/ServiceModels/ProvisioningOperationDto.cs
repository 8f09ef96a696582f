/*
 * Describes a provisioning operation as a tree node with parent and child links, status,
 * timestamps and results. A new instance gets a fresh Id and ConcurrencyStamp, status Idle, and an
 * expiry one hour after creation; the extension treats Completed and Expired as finished.
 */
using System;
using System.Collections.Generic;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    public class ProvisioningOperationDto
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public string Path { get; set; }

        public Guid CustomerId { get; set; }

        public ProvisioningOperationStatusEnum Status { get; set; } = ProvisioningOperationStatusEnum.Idle;

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// Read from the clock separately from CreatedOn, so the two may differ slightly; for
        /// example, an operation created at 10:00 expires at 11:00.
        /// </summary>
        public DateTime Expiration { get; set; } = DateTime.UtcNow + TimeSpan.FromHours(1);

        public Guid? SecureAssetId { get; set; }

        public ProvisioningOperationDto Parent { get; set; }

        public Result ProvisioningResult { get; set; }

        public ExecutionProgress ProvisioningProgress { get; set; }


        public string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString();

        public List<ProvisioningOperationDto> Children { get; set; } = new List<ProvisioningOperationDto>();
    }

    public static class ProvisioningOperationStatusExtensions
    {
        public static bool HasCompleted(this ProvisioningOperationStatusEnum state)
        {
            return state == ProvisioningOperationStatusEnum.Completed || state == ProvisioningOperationStatusEnum.Expired;
        }
    }
}
