namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to a workflow service.
    /// </summary>
    public class WorkflowRequest
    {
        /// <summary>
        /// Additional data associated with the request.
        /// </summary>
        public object Data { get; set; }
    }
}
