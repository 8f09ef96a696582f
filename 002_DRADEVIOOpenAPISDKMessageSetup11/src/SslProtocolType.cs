using System;

namespace DRADEVIO.OpenAPISDK.MessageSetup1_1Library.IF.DeviceCommunicationSettingNS
{
     /// <summary>
    /// This defines the SSL setting.
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {

        /// <summary>
        /// Ssl3
        /// </summary> 
        Ssl3 = 1,

        /// <summary>
        /// Tls
        /// </summary> 
        Tls = 2,

        /// <summary>
        /// Tls11
        /// </summary>
        Tls11 = 4,

        /// <summary>
        /// Tls 1.2
        /// </summary> 
        Tls12 = 8
               
    }

}
