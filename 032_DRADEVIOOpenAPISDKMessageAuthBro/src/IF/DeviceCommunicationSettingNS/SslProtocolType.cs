using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DeviceCommunicationSettingNS
{
	/// <summary>
	/// Enum for Device Communication Setting's SSLProtocol property
	/// </summary>
	[Flags]
	public enum SslProtocolType
	{
		/// <summary>
		/// Support SSL3
		/// </summary>
		Ssl3 = 1,

		/// <summary>
		/// Support TLS
		/// </summary>
		Tls = 2,

		/// <summary>
		/// Support TLS 1.1.
		/// </summary>
		Tls11 = 4,

		/// <summary>
		/// Support TLS 1.2.
		/// </summary>
		Tls12 = 8
	}
}
