namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSL/TLS通信で許可するセキュリティプロトコルのバージョンの列挙
    /// </summary>
    [System.Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL3
        /// </summary>
        Ssl3 = 0x1,
        /// <summary>
        /// TLS
        /// </summary>
        Tls = 0x2,
        /// <summary>
        /// TLS1.1
        /// </summary>
        Tls11 = 0x4,
        /// <summary>
        /// TLS1.2
        /// </summary>
        Tls12 = 0x8,
    }
}
