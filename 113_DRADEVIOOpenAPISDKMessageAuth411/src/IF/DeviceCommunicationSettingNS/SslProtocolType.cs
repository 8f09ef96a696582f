/*
 * A flags enum that names SSL/TLS protocol versions, each on its own bit so several can be chosen
 * at once.
 */
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DeviceCommunicationSettingNS
{

	/// <summary>Definition of <see cref="SslProtocolType"/> enumlate.</summary>
	[Flags()]
	public enum SslProtocolType
	{
			/// <summary>
			/// Each member has a distinct bit, so values combine with OR; for example, Tls11 |
			/// Tls12 gives 4 | 8 = 12.
			/// </summary>
			Ssl3 = 1 << 0
			,Tls = 1 << 1
			,Tls11 = 1 << 2
			,Tls12 = 1 << 3

	}
}
