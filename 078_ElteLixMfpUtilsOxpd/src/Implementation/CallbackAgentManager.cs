/*
 * Checks, registers and unregisters callback agents on an MFP through its callback operation web
 * service, matching agents by agentId. Each public method hands off to a private helper that
 * builds a service client from Device's address and credentials, makes the call and closes the
 * client in a finally block. The public method then copies the helper's boolean into both its out
 * parameter and the result's Success. Device must be set before any call.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Evritro.MpsClientMfpHpOxpdLib;
    using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;

    internal class CallbackAgentManager : Interface.ICallbackAgentManager
    {
        #region Constants

        private const string CallbackOperationServiceDeviceEndpoint = "hp/device/webservices/OXPd/CallbackOperationService";
        private const string CallbackOperationServiceDevicePort = ":7627";
        private const string Https = "https://";

        #endregion

        /// <summary>
        /// A pointer to the MFP device that will be used to carry out the 
        /// requested operation.
        /// </summary>
        public Device Device { get; set; }

        /// <summary>
        /// Success follows the found flag, so it is false both when the agent is absent and when
        /// the endpoint cannot be reached.
        /// </summary>
        public DeviceManagerResult IsCallbackAgentRegistered(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig)
        {
            isRegistered = false;
            var deviceManagerResult = new DeviceManagerResult();
            var isAgentRegistered = CheckIfAgentRegistered(callbackAgentConfig);
            deviceManagerResult.Success = isAgentRegistered;
            isRegistered = isAgentRegistered;
            return deviceManagerResult;
        }

        public DeviceManagerResult RegisterCallbackAgent(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig)
        {
            isRegistered = false;
            var deviceManagerResult = new DeviceManagerResult();
            var isAgentRegistered = HandleCallbackAgentRegistration(true, callbackAgentConfig);
            deviceManagerResult.Success = isAgentRegistered;
            isRegistered = isAgentRegistered;
            return deviceManagerResult;
        }


        /// <summary>
        /// Reports true even when the agent was never registered, since the helper only unregisters
        /// an agent the check finds.
        /// </summary>
        public DeviceManagerResult UnregisterCallbackAgent(out bool isUnregistered, CallbackAgentConfiguration callbackAgentConfig)
        {
            isUnregistered = false;
            var deviceManagerResult = new DeviceManagerResult();
            var isAgentUnregistered = HandleCallbackAgentRegistration(false, callbackAgentConfig);
            deviceManagerResult.Success = isAgentUnregistered;
            isUnregistered = isAgentUnregistered;
            return deviceManagerResult;
        }

        private bool CheckIfAgentRegistered(CallbackAgentConfiguration callbackAgentConfig)
        {
            // This client is replaced on the next line; if building the real client throws,
            // finally closes this one instead.
            var client = new CallbackOperationServiceClient();
            try
            {
                client = this.GetCallbackOperationServiceClient();
                var found = false;

                var request = new GetCallbackAgentsRequest();
                var callbackAgents = client.GetCallbackAgents(request).GetCallbackAgentsResult;
                // A null agent list from the service counts as no agents, giving false.
                if (callbackAgents != null)
                {
                    found = callbackAgents.Any(callbackAgent => callbackAgentConfig.agentId.Equals(callbackAgent.agentId));
                }

                return found;
            }
            catch (EndpointNotFoundException)
            {
                // Only a missing endpoint is turned into false; any other exception propagates
                // after finally closes the client.
                return false;
            }
            finally
            {
                client.Close();
            }
        }

        private bool HandleCallbackAgentRegistration(bool isRegistration, CallbackAgentConfiguration callbackAgentConfig)
        {
            var client = new CallbackOperationServiceClient();
            try
            {
                client = this.GetCallbackOperationServiceClient();


                if (isRegistration)
                {
                    client.RegisterCallbackAgent(callbackAgentConfig);
                    // A failure in this trigger call makes the whole registration return false,
                    // even though RegisterCallbackAgent already succeeded.
                    client.TriggerCallback(callbackAgentConfig.agentId, callbackAgentConfig.runtimeAuthorizationToken);
                }
                else if (CheckIfAgentRegistered(callbackAgentConfig))
                {
                    client.UnregisterCallbackAgent(callbackAgentConfig.agentId);
                }

                return true;
            }
            catch (EndpointNotFoundException)
            {
                // A missing endpoint counts as success for both registering and unregistering.
                return true;
            }
            catch (Exception)
            {
                // Any other failure, including one from the nested registration check, returns
                // false.
                return false;
            }
            finally
            {
                client.Close();
            }
        }

        private CallbackOperationServiceClient GetCallbackOperationServiceClient()
        {
            return new CallbackOperationServiceClient(
                string.Format("{0}{1}{2}/{3}",
                    Https,
                    this.Device.Address,
                    CallbackOperationServiceDevicePort,
                    CallbackOperationServiceDeviceEndpoint),
                this.Device.Username, this.Device.Password);
        }

    }
}
