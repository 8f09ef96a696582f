using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth2_5Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// 通信時に使用するSSLのバージョンの指定
    /// </summary>
    [Flags]
    public enum SslProtocolType {
        /// <summary>
        /// SSL3.0 の通信を行う。
        /// </summary>
        Ssl3    = 0x0001,

        /// <summary>
        /// TLS の通信を行う。
        /// </summary>
        Tls     = 0x0002,

        /// <summary>
        /// TLS1.1 の通信を行う。
        /// </summary>
        Tls11   = 0x0004,

        /// <summary>
        /// TLS1.2 の通信を行う。
        /// </summary>
        Tls12   = 0x0008
    }
}
