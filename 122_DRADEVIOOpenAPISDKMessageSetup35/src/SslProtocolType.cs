using System;

namespace DRADEVIO.OpenAPISDK.MessageSetup3_5Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSLプロトコルの種類を表します。
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// Secure Sockets Layerプロトコル バージョン 3.0 クライアントを指定します。
        /// </summary>
        Ssl3 = 1,
        /// <summary>
        /// Transport Layer Security プロトコル バージョン 1.0 クライアントを指定します。 
        /// </summary>
        Tls = 2,
        /// <summary>
        /// Transport Layer Security プロトコル バージョン 1.1 クライアントを指定します。 
        /// </summary>
        Tls11 = 4,
        /// <summary>
        /// Transport Layer Security プロトコル バージョン 1.2 クライアントを指定します。 
        /// </summary>
        Tls12 = 8,
        }
}
