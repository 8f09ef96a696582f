#region Using Directives
using System;
using DRADEVIO.OpenAPISDK.COMMONLIB.DELEGATE.INF;
using DRADEVIO.OpenAPISDK.DEVEXT.RECEIVEMESSAGE;
using DRADEVIO.OpenAPISDK.DEVEXT.COMMON;
using DRADEVIO.OpenAPISDK.DELEGATE.COMMON;
using DRADEVIO.OpenAPISDK.BASELIB;
#endregion

namespace DRADEVIO.OpenAPISDK.MessageAuth2_1Library.IF.DeviceCommunicationSettingNS
{
    #region Enumerations
    /// <summary>
    /// Enumerated type indicating the SSL/TLS protocol versions used for device communication. <br />
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// Ssl3.0
        /// </summary>
        Ssl3 = 0x0001,
        /// <summary>
        /// TLS1.0
        /// </summary>
        Tls  = 0x0002,
        /// <summary>
        /// TLS1.1
        /// </summary>
        Tls11 = 0x0004, 
        /// <summary>
        /// TLS1.2
        /// </summary>
        Tls12 = 0x0008   
    }
    #endregion

}
