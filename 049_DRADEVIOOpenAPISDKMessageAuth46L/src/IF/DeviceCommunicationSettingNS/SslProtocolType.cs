using System;
using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.BaseLibrary;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSL/TLS protocol versions
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL version 3.0
        /// </summary>
        Ssl3 = 1,
        /// <summary>
        /// TLS version 1.0
        /// </summary>
        Tls = 2,
        /// <summary>
        /// TLS version 1.1
        /// </summary>
        Tls11 = 4,
        /// <summary>
        /// TLS version 1.2
        /// </summary>
        Tls12 = 8,
    }
}
