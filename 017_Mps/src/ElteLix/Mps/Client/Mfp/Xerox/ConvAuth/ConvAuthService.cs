using Mps.Client.Mfp.Xerox.ConvAuth.Mps.Client.Mfp.Xerox.ConvAuthClient;

namespace ElteLix.Mps.Client.Mfp.Xerox.ConvAuth
{
    /// <summary>
    /// The convenience authentication service the device calls at the ConvAuth service address.
    /// </summary>
    public class ConvAuthService : SmartAuthenticationServerPort
    {
        /// <summary>
        /// Interface version 1.0.0 of the server port.
        /// </summary>
        public InterfaceVersion GetInterfaceVersion(GetInterfaceVersionRequest GetInterfaceVersionRequest)
        {
            return new InterfaceVersion { MajorVersion = 1, MinorVersion = 0, Revision = 0 };
        }
    }
}
