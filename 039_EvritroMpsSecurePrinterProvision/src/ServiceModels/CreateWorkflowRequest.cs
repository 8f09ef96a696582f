namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to create a new workflow.
    /// </summary>
    public class CreateWorkflowRequest : WorkflowRequest
    {
        /// <summary>
        /// Workflow to create.
        /// </summary>
        public string Verb { get; set; }
    }
}
