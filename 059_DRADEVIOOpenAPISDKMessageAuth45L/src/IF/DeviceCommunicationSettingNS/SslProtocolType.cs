using System;


namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSL version
    /// </summary>
    [Flags]
    public enum SslProtocolType:int
    {
        /// <summary>
        /// TLS1.2
        /// </summary>
        Tls12 = 8,

        /// <summary>
        /// TLS1.1
        /// </summary>
        Tls11 = 4,

        /// <summary>
        /// TLS
        /// </summary>
        Tls = 2,

        /// <summary>
        /// SSL3
        /// </summary>
        Ssl3 = 1
    }
}
