using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// 接続相手機器のSSL/TLSプロトコル定義
    /// </summary>
    /// <version>2.8.0.1</version>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL3
        /// </summary>
        Ssl3 = 0x00000001,
        /// <summary>
        /// TLS
        /// </summary>
        Tls = 0x00000002,
        /// <summary>
        /// TLS 1.1
        /// </summary>
        Tls11 = 0x00000004,
        /// <summary>
        /// TLS 1.2
        /// </summary>
        Tls12 = 0x00000008
    }
}
