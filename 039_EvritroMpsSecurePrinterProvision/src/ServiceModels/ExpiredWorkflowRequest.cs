namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to expire a workflow.
    /// </summary>
    public class ExpiredWorkflowRequest : WorkflowRequest
    {
    }
}
