// Stand-in for the printer SDK: DeleteObject event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library
{
    public class DevExtDeleteObjectEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
