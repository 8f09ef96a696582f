// Stand-in for the printer SDK: StartJob event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    public class DevExtStartJobEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
