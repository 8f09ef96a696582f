using System;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.Secure.Printer.Provisioning.ServiceModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.Eventing
{
    /// <summary>
    /// Event produced while workflow is processing.
    /// </summary>
    public class WorkflowProgressEvent
    {
        /// <summary>
        /// Customer identifier.
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Unique identifier of workflow.
        /// </summary>
        public string WorkflowId { get; set; }

        /// <summary>
        /// Name of workflow to be run.
        /// </summary>
        public string WorkflowName { get; set; }

        /// <summary>
        /// Asset identifier.
        /// </summary>
        public Guid? AssetId { get; set; }

        /// <summary>
        /// Workflow operation status.
        /// </summary>
        public WorkflowState State { get; set; }

        /// <summary>
        /// Time workflow was started.
        /// </summary>
        public DateTime Started { get; set; }

        /// <summary>
        /// Estimated time workflow will complete.
        /// </summary>
        public DateTime EstimatedCompletionTime { get; set; }

        /// <summary>
        /// Progress of workflow.
        /// </summary>
        public WorkflowProgress Progress { get; set; }

        /// <summary>
        /// Outcome of a completed operation.
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// Detail associated with a workflow's execution progress.
        /// </summary>
        public ExecutionProgress ExecutionProgress { get; set; }

        /// <summary>
        /// Service time.
        /// </summary>
        public DateTime ServiceTime { get; set;  }
    }
}
