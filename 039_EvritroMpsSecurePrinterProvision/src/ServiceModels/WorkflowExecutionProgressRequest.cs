using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to update workflow execution progress.
    /// </summary>
    public class WorkflowExecutionProgressRequest : WorkflowRequest
    {
        /// <summary>
        /// Execution progress information.
        /// </summary>
        public ExecutionProgress ExecutionProgress { get; set; }
    }
}
