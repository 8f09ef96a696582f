using global::OXPd.Common;

namespace Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation
{
    /// <summary>
    /// A callback agent as registered on the device's CallbackOperation service: the device calls the
    /// request target when one of the triggers fires and posts the operation results to the response target.
    /// </summary>
    public class CallbackAgentConfiguration
    {
        public CallbackAgentConfiguration()
        {
            requestTarget = new WebResource();
            responseTarget = new WebResource();
        }

        public string agentId { get; set; }

        public string agentContext { get; set; }

        public string runtimeAuthorizationToken { get; set; }

        public CallbackTrigger[] triggers { get; set; }

        public WebResource requestTarget { get; set; }

        public WebResource responseTarget { get; set; }
    }

    public class CallbackTrigger
    {
        public string triggerName { get; set; }
    }

    public class GetCallbackAgentsRequest
    {
    }

    public class GetCallbackAgentsResponse
    {
        public CallbackAgentConfiguration[] GetCallbackAgentsResult { get; set; }
    }
}
