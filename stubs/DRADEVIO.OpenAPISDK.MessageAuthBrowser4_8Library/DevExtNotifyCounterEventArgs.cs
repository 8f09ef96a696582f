// Stand-in for the printer SDK: NotifyCounter event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library
{
    public class DevExtNotifyCounterEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
