// Stand-in for the printer SDK: GetScreen event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library
{
    public class DevExtGetScreenEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
