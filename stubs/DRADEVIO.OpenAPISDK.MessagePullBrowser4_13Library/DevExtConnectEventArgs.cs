// Stand-in for the printer SDK: Connect event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    public class DevExtConnectEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
