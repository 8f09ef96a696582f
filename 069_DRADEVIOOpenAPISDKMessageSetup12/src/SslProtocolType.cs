/*
 * Defines bit-flag values for SSL/TLS protocol versions, which can be combined with bitwise OR.
 */
namespace DRADEVIO.OpenAPISDK.MessageSetup1_2Library.IF.DeviceCommunicationSettingNS
{
    using System;

    /// <summary>
    /// SSL/TLS protocol types.
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// Each value is a distinct power of two, so Tls | Tls12 yields 10.
        /// </summary>
        Ssl3 = 1,

        Tls = 2,

        Tls11 = 4,

        Tls12 = 8,
    }
}
