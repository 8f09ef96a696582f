using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// Indicates the SSL protocol Type.
    /// </summary>
    [Flags]
    public enum SslProtocolType : int
    {
        /// <summary>
        /// Specifies that transport layer Security (TLS) version 1.2 is an acceptable protocol for specifying for secure communication.                
        /// TLS 1.2 is the successor to the TLS 1.1 and SSL 3.0 protocols.
        /// </summary>
        Tls12 = 8,

        /// <summary>
        /// Specifies that transport layer Security (TLS) version 1.1 is an acceptable protocol for specifying for secure communication.                
        /// TLS 1.1 is the successor to the TLS 1.0 and SSL 3.0 protocols.
        /// </summary>
        Tls11 = 4,

        /// <summary>
        /// Specifies that transport layer Security (TLS) version 1.0 is an acceptable protocol for specifying for secure communication.                
        /// TLS 1.0 is the successor to the SSL 3.0 protocol.
        /// </summary>
        Tls = 2,

        /// <summary>
        /// Specifies that the Secure Sockets Layer (SSL) 3.0 security protocol is acceptable for secure communication.
        /// </summary>
        Ssl3 = 1,

    }
}
