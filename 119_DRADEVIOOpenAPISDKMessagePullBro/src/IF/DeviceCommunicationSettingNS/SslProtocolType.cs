namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DeviceCommunicationSettingNS
{
    using System;
    
    /// <summary>
    /// SSL Protocol type.
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL3 SSL Protocol.
        /// </summary>
        Ssl3 = 1,
        
        /// <summary>
        /// TLS SSL Protocol.
        /// </summary>
        Tls = 2,
        
        /// <summary>
        /// TLS1.1 SSL Protocol.
        /// </summary>
        Tls11 = 4,
        
        /// <summary>
        /// TLS1.2 SSL Protocol.
        /// </summary>
        Tls12 = 8
    }
}
