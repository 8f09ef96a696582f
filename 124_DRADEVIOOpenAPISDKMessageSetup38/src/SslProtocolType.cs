using System;
namespace DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SettingSslProtocol型オブジェクト属性/子要素
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSLv3
        /// </summary>
        Ssl3 = 0x1,

        /// <summary>
        /// TLSv1
        /// </summary>
        Tls = 0x2,
        
        /// <summary>
        /// TLSv1.1
        /// </summary>
        Tls11 = 0x4,

        /// <summary>
        /// TLSv1.2
        /// </summary>
        Tls12 = 0x8
    }
}
