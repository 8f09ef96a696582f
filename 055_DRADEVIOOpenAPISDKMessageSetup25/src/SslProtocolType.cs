using System;

namespace DRADEVIO.OpenAPISDK.MessageSetup2_5Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// セキュリティ用のプロトコルを表す値です。
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSLv3
        /// </summary>
        Ssl3 = 1,
        /// <summary>
        /// TLS
        /// </summary>
        Tls = 2,
        /// <summary>
        /// TLSv1.1
        /// </summary>
        Tls11 = 4,
        /// <summary>
        /// TLSv1.2
        /// </summary>
        Tls12 = 8,
    }
}
