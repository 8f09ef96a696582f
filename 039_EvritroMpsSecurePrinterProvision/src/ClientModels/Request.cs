/*
 * Generic request envelope holding a workflow id, two callback strings and a payload of type T in
 * Data.
 */
namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class Request<T>
  {
    public string WorkflowId { get; set; }
    public string Callback { get; set; }
    public string ExecutionProgressCallback { get; set; }
    public T Data { get; set; }
  }
}
