using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Securerintesr provisioning operation result.
    /// </summary>
    public class ProvisionSecurePrintersResponse : ProvisionResponse
    {
        /// <summary>
        /// Provisioning results.
        /// </summary>
        public ClientModels.Result Result { get; set; }

        /// <summary>
        /// Execution progress of provisioning operation.
        /// </summary>
        public ExecutionProgress ExecutionProgress { get; set; }
    }
}
