using System.Linq;
using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;
using Security.Tests.XeroxDeployment;
using Xunit;

namespace Security.Tests.HpDeployment
{
    /// <summary>
    /// The callback agents a device lists (its CallbackOperation service answers XML-serialized) are read back, as
    /// install validation and uninstall look for the agent the site registered.
    /// </summary>
    public class CallbackAgentTests
    {
        [Fact]
        public void The_callback_agents_a_device_lists_are_read_back()
        {
            using (var device = new FakeXeroxDevice(request => request.Operation.Name.LocalName != "GetCallbackAgents" ? "" :
                "<GetCallbackAgentsResponse xmlns=\"urn:oxpd:service:CallbackOperation\"><GetCallbackAgentsResult><GetCallbackAgentsResult>" +
                "<CallbackAgentConfiguration><agentId>40546cf1-c1cc-4391-bd39-9bc527905b5a</agentId><agentContext>ctx</agentContext>" +
                "<triggers><CallbackTrigger><triggerName>OXPd.Service.CallbackOperation.HidReportEventTrigger</triggerName></CallbackTrigger></triggers>" +
                "</CallbackAgentConfiguration></GetCallbackAgentsResult></GetCallbackAgentsResult></GetCallbackAgentsResponse>"))
            {
                var client = new CallbackOperationServiceClient("https://127.0.0.1:" + device.Port + "/hp/device/webservices/OXPd/CallbackOperationService", "admin", "secret");
                try
                {
                    var agent = Assert.Single(client.GetCallbackAgents(new GetCallbackAgentsRequest()).GetCallbackAgentsResult);

                    Assert.Equal("40546cf1-c1cc-4391-bd39-9bc527905b5a", agent.agentId);
                    Assert.Equal("OXPd.Service.CallbackOperation.HidReportEventTrigger", agent.triggers.Single().triggerName);
                }
                finally
                {
                    client.Close();
                }
            }
        }
    }
}
