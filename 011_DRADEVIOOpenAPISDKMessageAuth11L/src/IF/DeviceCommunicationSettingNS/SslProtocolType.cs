using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth1_1Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSL許可バージョンのON/OFF設定の列挙型
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL3を無効化します
        /// </summary>
        Ssl3 = 0x01,
        /// <summary>
        /// TLS 1.0を無効化します
        /// </summary>
        Tls = 0x02,
        /// <summary>
        /// TLS 1.1を無効化します
        /// </summary>
        Tls11 = 0x04,
        /// <summary>
        /// TLS 1.2を無効化します
        /// </summary>
        Tls12 = 0x08,
    };
}
