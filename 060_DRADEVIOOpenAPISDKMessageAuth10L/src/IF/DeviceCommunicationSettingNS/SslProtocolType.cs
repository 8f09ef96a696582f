using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth1_0Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    ///  SSLプロトコルタイプ
    /// </summary>
    [Flags]
    public enum SslProtocolType {
        /// <summary>
        /// Ssl3
        /// </summary>
        Ssl3 = 1,
        /// <summary>
        /// Tls
        /// </summary>
        Tls = 2,
        /// <summary>
        /// Tls1.1
        /// </summary>
        Tls11 = 4,
        /// <summary>
        /// Tls1.2
        /// </summary>
        Tls12 = 8,

    }

}
