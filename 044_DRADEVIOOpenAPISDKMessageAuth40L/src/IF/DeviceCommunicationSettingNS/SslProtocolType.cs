/*
 * Defines a bit-flag set of SSL and TLS protocol versions for device communication settings.
 */
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// Each member is a separate bit, so versions combine, e.g. Tls11 | Tls12 = 0x000C.
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>SSL3</summary>
        Ssl3 = 0x0001,
        /// <summary>TLS1.0</summary>
        Tls = 0x0002,
        /// <summary>TLS1.1</summary>
        Tls11 = 0x0004,
        /// <summary>TLS1.2</summary>
        Tls12 = 0x0008
    }
}
