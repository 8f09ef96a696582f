/*
 * Enumerates SSL and TLS protocol versions as combinable bit flags.
 */
using System;


namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSL protocol type.
    /// </summary>
    [Flags]
    public enum SslProtocolType : int
    {
        /// <summary>
        /// Each value is a distinct power of two, so Tls | Tls12 equals 10.
        /// </summary>
        Ssl3 = 1,
        Tls = 2,
        Tls11 = 4,
        Tls12 = 8
    };
}
