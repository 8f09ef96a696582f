// Stand-in for the printer SDK: TLS versions a listener or client may use (flags).
using System;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    [Flags]
    public enum SslProtocolType
    {
        Default = 0,
        Ssl3 = 1,
        Tls = 2,
        Tls11 = 4,
        Tls12 = 8
    }
}
