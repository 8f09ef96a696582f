// Stand-in for the printer SDK: GetScreen event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library
{
    public class DevExtGetScreenEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
