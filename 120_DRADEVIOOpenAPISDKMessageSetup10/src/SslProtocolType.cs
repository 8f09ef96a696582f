namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// SSLプロトコルの設定
    /// </summary>
    [System.Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL 3.0
        /// </summary>
        Ssl3  = 0x1,
        /// <summary>
        /// TLS 1.0
        /// </summary>
        Tls   = 0x2,
        /// <summary>
        /// TLS 1.1
        /// </summary>
        Tls11 = 0x4,
        /// <summary>
        /// TLS 1.2
        /// </summary>
        Tls12 = 0x8,
    }
}
