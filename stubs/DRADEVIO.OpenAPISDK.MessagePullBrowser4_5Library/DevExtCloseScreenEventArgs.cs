// Stand-in for the printer SDK: CloseScreen event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    public class DevExtCloseScreenEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
