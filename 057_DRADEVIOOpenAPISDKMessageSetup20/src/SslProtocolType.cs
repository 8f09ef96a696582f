using System;

/// <summary>
/// IF.DeviceCommunication名前空間
/// </summary>
namespace DRADEVIO.OpenAPISDK.MessageSetup2_0Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    ///
    /// SSLプロトコルの種類を表す列挙体
    ///
    /// SSLプロトコルの種類は以下になる。
    /// SSL 3.0
    /// TLS 1.0
    /// TLS 1.1
    /// TLS 1.2
    ///
    /// </summary>
    [Flags()]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL 3.0のプロトコルを表す
        /// </summary>
        Ssl3 = 1,

        /// <summary>
        /// TLS 1.0のプロトコルを表す
        /// </summary>
        Tls = 2,

        /// <summary>
        /// TLS 1.1のプロトコルを表す
        /// </summary>
        Tls11 = 4,

        /// <summary>
        /// TLS 1.2のプロトコルを表す
        /// </summary>
        Tls12 = 8
    }
}
