namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>Specifies the secure protocol used to authenticate SSL connections.</summary>
    [System.FlagsAttribute()]
    public enum SslProtocolType {

        /// <summary>Specifies the SSL 3.0 protocol.</summary>
        Ssl3 = 1,

        /// <summary>Specifies the TLS protocol.</summary>
        Tls = 2,

        /// <summary>Specifies the TLS 1.1 protocol.</summary>
        Tls11 = 4,

        /// <summary>Specifies the TLS 1.2 protocol.</summary>
        Tls12 = 8,
    }
}
