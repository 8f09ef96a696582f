using System;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser1_0Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// <para><see cref="DeviceAuthenticationDataSetting.SSLProtocolCallbackInfo"/>で、利用するセキュアプロトコルを指定する為のフラグ列挙型です。</para>
    /// </summary>
    [Flags]
    public enum SslProtocolType
    {
        /// <summary>
        /// Secure Socket Layer 3.0です。
        /// </summary>
        Ssl3 = 0x00000001,
        /// <summary>
        /// Transport Layer Security 1.0です。
        /// </summary>
        Tls = 0x0000002,
        /// <summary>
        /// Transport Layer Security 1.1です。
        /// </summary>
        /// <remarks>.NET Framework 4.5以上でのみ利用できます。.NET Framework 4.0以下では、Ssl3 | Tls の指定を行が用の動作となります。</remarks>
        Tls11 = 0x0000004,
        /// <summary>
        /// Transport Layer Security 1.2です。
        /// </summary>
        /// <remarks>.NET Framework 4.5以上でのみ利用できます。.NET Framework 4.0以下では、Ssl3 | Tls の指定を行が用の動作となります。</remarks>
        Tls12 = 0x00000008,
    }
}
