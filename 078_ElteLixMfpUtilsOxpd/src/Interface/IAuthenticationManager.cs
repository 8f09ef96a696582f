/*
 * Checks, registers and unregisters an authentication agent record on the set Device; each call
 * returns a DeviceManagerResult and gives registration state through isRegistered.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Implementation;

    using OXPd.Service.Authentication;

    public interface IAuthenticationManager
    {
        Device Device { get; set; }
        DeviceManagerResult IsAuthenticationRegistered(AuthenticationAgentRecord authenticationAgentRecord, out bool isRegistered);
        DeviceManagerResult RegisterAuthenticationAgent(AuthenticationAgentRecord authenticationProxyConfiguration, out bool isRegistered);
        DeviceManagerResult UnregisterAuthenticationAgent(AuthenticationAgentRecord authenticationProxyConfiguration, out bool isRegistered);
    }
}
