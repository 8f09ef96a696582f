// Stand-in for the printer SDK: Disconnect event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    public class DevExtDisconnectEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
