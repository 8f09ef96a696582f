using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// Specify the Protocol type of SSL connection
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// SSL 3.0
        /// </summary>
        Ssl3 = 1,
        
        /// <summary>
        /// TLS 1.0
        /// </summary>
        Tls = 2,
        
        /// <summary>
        ///  TLS 1.1
        /// </summary>
        Tls11 = 4,
        
        /// <summary>
        /// TLS 1.2
        /// </summary>
        Tls12 = 8,
    }
}
