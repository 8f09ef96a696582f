// Stand-in for the printer SDK: NotifyCounter event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth3_5Library
{
    public class DevExtNotifyCounterEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
