/*
 * A workflow counts as finished only when its state is Completed or Expired.
 */
namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    public static class WorkflowStateExtensions
    {
        public static bool HasCompleted(this WorkflowState state)
        {
            return state == WorkflowState.Completed || state == WorkflowState.Expired;
        }
    }
}
