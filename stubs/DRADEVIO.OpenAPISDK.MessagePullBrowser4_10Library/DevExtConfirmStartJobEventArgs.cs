// Stand-in for the printer SDK: ConfirmStartJob event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_10Library
{
    public class DevExtConfirmStartJobEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
