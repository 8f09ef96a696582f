using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to update a workflow that has completed.
    /// </summary>
    public class CompletedWorkflowRequest : WorkflowRequest
    {
        /// <summary>
        /// Results for running the workflow.
        /// </summary>
        public Result Result { get; set; }
    }
}
