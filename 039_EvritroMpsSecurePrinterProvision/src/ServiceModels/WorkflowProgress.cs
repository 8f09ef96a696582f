namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Workflow progress information.
    /// </summary>
    public class WorkflowProgress
    {
        /// <summary>
        /// Initialize new workflow progress instance.
        /// </summary>
        /// <param name="total">Total number of workflows.</param>
        /// <param name="completed">Number completed.</param>
        public WorkflowProgress(int total, int completed)
        {
            // Both values are stored as given; the constructor takes total first, e.g. new
            // WorkflowProgress(5, 2) means 2 of 5 steps done.
            Completed = completed;
            // Setters are private, so progress is fixed once constructed.
            Total = total;
        }

        /// <summary>
        /// How many workflow steps have been completed.
        /// </summary>
        public int Completed { get; private set; }

        /// <summary>
        /// Total number of workflow steps.
        /// </summary>
        public int Total { get; private set; }
    }
}
