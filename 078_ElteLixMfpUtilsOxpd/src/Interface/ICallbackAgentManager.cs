/*
 * Internal contract to check, register and unregister a callback agent; unlike the other managers
 * it has no Device property and takes its out flag before the configuration.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Implementation;

    using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;

    internal interface ICallbackAgentManager
    {
        DeviceManagerResult IsCallbackAgentRegistered(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig);
        DeviceManagerResult RegisterCallbackAgent(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig);
        DeviceManagerResult UnregisterCallbackAgent(out bool isUnRegistered, CallbackAgentConfiguration callbackAgentConfig);
    }
}
