namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Response to update WorkflowExecutionProgressRequest.
    /// </summary>
    public class WorkflowExecutionProgressResponse : WorkflowStatusResponse
    {
    }
}
