namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Details of newly created workflow.
    /// </summary>
    public class CreateWorkflowResponse : WorkflowResponse
    {
    }
}
