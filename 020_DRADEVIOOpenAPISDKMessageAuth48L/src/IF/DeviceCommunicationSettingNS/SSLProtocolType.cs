using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSLプロトコル通知用の列挙型
    /// </summary>
    [FlagsAttribute()]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL3が有効
        /// </summary>
        Ssl3   = 0x00000001,
        /// <summary>
        /// TLSが有効
        /// </summary>
        Tls   = 0x00000002,
        /// <summary>
        /// TLS1.1が有効
        /// </summary>
        Tls11 = 0x00000004,
        /// <summary>
        /// TLS1.2が有効
        /// </summary>
        Tls12 = 0x00000008
    }
}
