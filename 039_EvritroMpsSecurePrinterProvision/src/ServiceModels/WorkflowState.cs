/*
 * Workflow lifecycle; NotCreated has value 0, so it is what a default WorkflowState holds.
 */
namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
  public enum WorkflowState
  {
    NotCreated,
    Created,
    Processing,
    Completed,
    Expired
  }
}
