using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library.IF.DeviceCommunicationSettingNS {
/// <summary>
/// SSL/TLSの取りうる値をビットの組み合わせによって表現
/// </summary>
/// <remarks>
/// <para>
/// 許可されるSSL/TLSの値をビットの組み合わせで取る
/// </para>
/// </remarks>
[Flags]
public enum SslProtocolType {
	/// <summary>
	/// SSL3
	/// </summary>
	Ssl3		= 1,
	/// <summary>
	/// TLS
	/// </summary>
	Tls			= 2,
    /// <summary>
    /// TLS1.1
    /// </summary>
    Tls11       = 4,
    /// <summary>
    /// TLS1.2
    /// </summary>
    Tls12       = 8,
}
}
