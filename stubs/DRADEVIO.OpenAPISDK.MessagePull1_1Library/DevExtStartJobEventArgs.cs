// Stand-in for the printer SDK: StartJob event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library
{
    public class DevExtStartJobEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
