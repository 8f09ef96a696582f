namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Status information for a workflow.
    /// </summary>
    public class WorkflowStatusResponse : WorkflowResponse
    {
    }
}
