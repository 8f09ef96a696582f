namespace DRADEVIO.OpenAPISDK.MessageAuth2_0Library.IF.DeviceCommunicationSettingNS
{

    /// <summary>
    /// SSL / TLSで使用を許可するSSL、TLSのプロトコルを設定します。複数の候補から接続相手との取り決めによって絞り込んで行きます。
    /// </summary>
    [System.FlagsAttribute()]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSLのバージョン 3.0
        /// </summary>
        Ssl3 = 1,

        /// <summary>
        /// TLSのバージョン 1.0
        /// </summary>
        Tls = 2,

        /// <summary>
        /// TLSのバージョン 1.1
        /// </summary>
        Tls11 = 4,

        /// <summary>
        /// TLSのバージョン 1.2
        /// </summary>
        Tls12 = 8
    }
}
