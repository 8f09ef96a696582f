using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.MessageAuthBrowser;
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DeviceCommunicationSettingNS
{
    #region Enum native for C#
    /// <summary>
    /// SSLプロトコルタイプ。
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL3。
        /// </summary>
        Ssl3 = 0x1,
        /// <summary>
        /// TLS。
        /// </summary>
        Tls = 0x1 << 1,
        /// <summary>
        /// TLS1.1。
        /// </summary>
        Tls11 = 0x1 << 2,
        /// <summary>
        /// TLS1.2。
        /// </summary>
        Tls12 = 0x1 << 3,
    };

    #endregion
}
