namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to query the status of workflow.
    /// </summary>
    public class WorkflowStatusRequest : WorkflowRequest
    {
    }
}
