namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Update details for a workflow that has completed.
    /// </summary>
    public class CompletedWorkflowResponse : WorkflowStatusResponse
    {
    }
}
