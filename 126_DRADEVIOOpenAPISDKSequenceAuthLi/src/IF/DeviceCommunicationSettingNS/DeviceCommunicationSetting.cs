/*
 * Defines two enums: one selects whether only the requested API function version or the device's
 * newest supported version is received, and one lists SSL/TLS protocols as combinable bit flags.
 */
using System;
using System.Runtime.CompilerServices;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// APIの機能バージョンを受け取るバージョンの指定
    /// </summary>
    public enum ReceiveFunctionVersionType
    {
        /// <summary>
        /// 引数で指定したバージョンの機能を受け取る
        /// </summary>
        Single = 0x00000000,

        /// <summary>
        /// デバイスがサポートする最新の機能バージョンのIF情報を受け取る
        /// </summary>
        AnyFunctionVersion = 0x00000001
    }

	//20110508 add 通番3 認証v2.0
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// Each member is a distinct bit, so values can be OR-combined; for example Tls11 | Tls12
        /// gives 0x0C, and each protocol can be tested separately.
        /// </summary>
        Ssl3 = 0x00000001,
        Tls = 0x00000002,
        Tls11 = 0x00000004,
        Tls12 = 0x00000008
    }
}
