// Stand-in for the printer SDK: NotifyCloseScreen event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library
{
    public class DevExtNotifyCloseScreenEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
