using System;

namespace DRADEVIO.OpenAPISDK.MessageSetup3_6Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// Supporting values for SslProtocol.
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// Using SSL3.
        /// </summary>
        Ssl3 = 0x0001,
        /// <summary>
        /// Using TLS.
        /// </summary>
        Tls = 0x0002,
        /// <summary>
        /// Using TLS1.1.
        /// </summary>
        Tls11 = 0x0004,
        /// <summary>
        /// Using TLS1.2.
        /// </summary>
        Tls12 = 0x0008
    }
}
