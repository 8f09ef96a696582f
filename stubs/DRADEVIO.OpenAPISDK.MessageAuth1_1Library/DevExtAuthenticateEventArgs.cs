// Stand-in for the printer SDK: Authenticate event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth1_1Library
{
    public class DevExtAuthenticateEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
