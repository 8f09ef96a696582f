namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to process a workflow.
    /// </summary>
    public class ProcessWorkflowRequest : WorkflowRequest
    {
    }
}
