// Stand-in for the printer SDK: NotifyCounter event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library
{
    public class DevExtNotifyCounterEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
