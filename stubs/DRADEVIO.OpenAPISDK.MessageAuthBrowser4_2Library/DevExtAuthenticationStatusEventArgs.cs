// Stand-in for the printer SDK: AuthenticationStatus event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    public class DevExtAuthenticationStatusEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
