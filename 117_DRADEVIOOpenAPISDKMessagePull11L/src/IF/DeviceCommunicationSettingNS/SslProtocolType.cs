namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DeviceCommunicationSettingNS
{
    using System;

    /// <summary>
    /// The common SSL protocol (Bit-Flag)
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// Secure Socket Layer
        /// </summary>
        Ssl3 = 0x01,

        /// <summary>
        /// Transport Layer Security
        /// </summary>
        Tls = 0x02,

        /// <summary>
        /// Transport Layer Security 1.1
        /// </summary>
        Tls11 = 0x04,

        /// <summary>
        /// Transport Layer Security 1.2
        /// </summary>
        Tls12 = 0x08
    }
}
