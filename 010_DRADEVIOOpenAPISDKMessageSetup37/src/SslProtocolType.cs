/*
 * Lists SSL and TLS protocol versions as combinable bit flags.
 */
namespace DRADEVIO.OpenAPISDK.MessageSetup3_7Library.IF.DeviceCommunicationSettingNS
{
    using System;

    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// Each value is one bit, so Tls | Tls12 gives 0xA.
        /// </summary>
        Ssl3 = 0x1,
        Tls = 0x2,
        Tls11 = 0x4,
        Tls12 = 0x8,
    }
}
