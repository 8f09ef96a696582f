namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Details of workflow being processed.
    /// </summary>
    public class ProcessWorkflowResponse : WorkflowResponse
    {
    }
}
