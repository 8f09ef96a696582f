using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DeviceCommunicationSettingNS
{
	/// <summary>
	/// Gets an enumeration indicating the SSL protocol to support.
	/// </summary>
	[FlagsAttribute()]
	public enum SslProtocolType : int
	{
		/// <summary>Corresponds to the SSL 3.0 security protocol.</summary>
		Ssl3 = 1,

		/// <summary>Corresponds to the TLS 1.0 security protocol.</summary>
		Tls = 2,

		/// <summary>Corresponds to the TLS 1.1 security protocol.</summary>
		Tls11 = 4,

		/// <summary>Corresponds to the TLS 1.2 security protocol. Tls12 value is supported by .NET Framework versions 4.5, 4.6, 4.6.1, 4.6.2, and 4.7. On .NET Framework 4.5 and 4.5.1, you must also set value of the AppContextSwitchOverrides attribute to SchUseStrongCrypto=true in the runtime element of the app.config or web.config file to enable this enumeration member. Tls12 is supported, but is not enabled by default, in .NET Framework versions 3.5, 3.5 SP1, and 3.5.1.</summary>
		Tls12 = 8,
	}
}
