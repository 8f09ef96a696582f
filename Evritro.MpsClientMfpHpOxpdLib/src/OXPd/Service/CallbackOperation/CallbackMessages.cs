using System;
using System.Collections.Generic;

namespace Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation
{
    /// <summary>The device's call to a callback agent's request target when a trigger fires.</summary>
    public class CallbackRequest
    {
        public string AgentId { get; set; }

        public string AgentContext { get; set; }

        public string TriggerName { get; set; }
    }

    /// <summary>The operations an agent asks the device to run, answered to a callback request.</summary>
    public class CallbackRequestResponse
    {
        public Guid OperationId { get; set; }

        public List<CallbackOperation> Operations { get; set; }
    }

    public class CallbackOperation
    {
        public string Authorization { get; set; }

        public ServiceOperation ServiceOperation { get; set; }

        public List<object> ServiceOperationParameters { get; set; }

        public string ServiceOperationResultType { get; set; }
    }

    public class ServiceOperation
    {
        public string ServiceName { get; set; }

        public string MethodName { get; set; }
    }

    /// <summary>The device's report of the operations it ran, posted to the agent's response target.</summary>
    public class CallbackResponse
    {
        public Guid OperationId { get; set; }

        public string AgentContext { get; set; }

        public object ServiceException { get; set; }

        public List<OperationResult> OperationResults { get; set; }
    }

    public class OperationResult
    {
        public ServiceOperation ServiceOperation { get; set; }

        public object ServiceOperationException { get; set; }

        public object ServiceOperationResult { get; set; }
    }
}
