using System.Collections.Generic;
using Newtonsoft.Json;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Workflow status and detail.
    /// </summary>
    public class Workflow : WorkflowStatusResponse
    {
        /// <summary>
        /// Additional data associated with the request.
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// List of sub-workflows associated with a parent workflow.
        /// </summary>
        public List<string> SubWorkflows { get; set; }
    }
}
