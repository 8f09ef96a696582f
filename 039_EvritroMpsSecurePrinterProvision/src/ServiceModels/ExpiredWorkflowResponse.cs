namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Details of workflow being expired.
    /// </summary>
    public class ExpiredWorkflowResponse : WorkflowStatusResponse
    {
    }
}
