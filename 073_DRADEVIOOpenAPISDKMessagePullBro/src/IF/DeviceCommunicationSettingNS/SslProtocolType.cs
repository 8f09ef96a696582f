using System;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library.IF.DeviceCommunicationSettingNS
{
    /// <remarks>
    /// Value of SSL Protocol.
    /// </remarks>
    [Flags]
    public enum SslProtocolType
    {
        /// <remarks>SSL 3.0</remarks>
        Ssl3 = 1 << 0,
        /// <remarks>TLS 1.0</remarks>
        Tls = 1 << 1,
        /// <remarks>TLS 1.1</remarks>
        Tls11 = 1 << 2,
        /// <remarks>TLS 1.2</remarks>
        Tls12 = 1 << 3,
    }
}
