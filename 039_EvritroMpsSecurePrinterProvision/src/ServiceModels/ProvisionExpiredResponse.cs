using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Update details for a SecurePrinter provisioning operation that has expired.
    /// </summary>
    public class ProvisionExpiredResponse : ProvisionResponse
    {
        /// <summary>
        /// Results of provisioning operation.
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// Execution progress.
        /// </summary>
        public ExecutionProgress ExecutionProgress { get; set; }
    }
}
