using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSL通信プロトコル（TLSバージョン）種別クラス
    /// </summary>
    [Flags]
    public enum SslProtocolType : int
    {
        /// <summary>
        /// Ssl3
        /// </summary>
        Ssl3 = 1,
        /// <summary>
        /// Tls
        /// </summary>
        Tls = 2,
        /// <summary>
        /// Tls11
        /// </summary>
        Tls11 = 4,
        /// <summary>
        /// Tls12
        /// </summary>
        Tls12 = 8
    }
}
