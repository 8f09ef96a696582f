using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth3_6Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>プロトコルタイププロパティ取り得る値の列挙データ</summary>
    /// <remarks>IF_200_SslProtocolType.ProtocolTypeプロパティに設定可能な値を保持する列挙データです。</remarks> 
    /// <remarks>複数の値を加算した値も取り得ます。</remarks>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>SSL3.0</summary>
        Ssl3 = 0x01,
        /// <summary>TLS1.0</summary>
        Tls = 0x02,
        /// <summary>TLS1.1</summary>
        Tls11 = 0x04,
        /// <summary>TLS1.2</summary>
        Tls12 = 0x08
    }
}
