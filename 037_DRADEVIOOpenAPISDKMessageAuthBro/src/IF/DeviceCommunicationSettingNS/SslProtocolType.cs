using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// enum that defines the Protocol used for communication with the device.
    /// </summary>
    [Flags()]
    public enum SslProtocolType : int

    {
        /// <summary>
        /// Each value is a distinct bit, so versions combine with OR; Tls | Tls12 is 10.
        /// </summary>
        Ssl3 = 1,

	    Tls = 2,

	    Tls11 = 4,

	    /// <summary>
	    /// Keep new members on unused powers of two so combined values stay separable.
	    /// </summary>
	    Tls12 = 8

    }
}
