using System;

namespace DRADEVIO.OpenAPISDK.MessageSetup1_3Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// settingde使用するプロトコルの設定
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>The Secure Socket Layer (SSL) 3.0 protocol.</summary>
        Ssl3 = 1,
        /// <summary>The Transport Layer Security (TLS) 1.0 protocol.</summary>
        Tls = 2,
        /// <summary> The Transport Layer Security (TLS) 1.1 protocol. </summary>
        Tls11 = 4,
        /// <summary>The Transport Layer Security (TLS) 1.2 protocol.</summary>
        Tls12 = 8,
    }
}
