using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSL Protocol
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL3
        /// </summary>
        Ssl3 = 1,
        /// <summary>
        /// TLS
        /// </summary>
        Tls = 2,
        /// <summary>
        /// TLS 1.1
        /// </summary>
        Tls11 = 4,
        /// <summary>
        /// TLS 1.2
        /// </summary>
        Tls12 = 8,
    }
}
