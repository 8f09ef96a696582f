using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSLプロトコル
    /// </summary>
    [Flags]
    public enum SslProtocolType : int
    {
        /// <summary>
        /// SSL3
        /// </summary>
        Ssl3                    = 0x01,
        /// <summary>
        /// TLS1.0
        /// </summary>
        Tls                     = 0x02,

        /// <summary>
        /// TLS1.1
        /// </summary>
        Tls11                   = 0x04,

        /// <summary>
        /// TLS1.2
        /// </summary>
        Tls12                   = 0x08,

    }
}
