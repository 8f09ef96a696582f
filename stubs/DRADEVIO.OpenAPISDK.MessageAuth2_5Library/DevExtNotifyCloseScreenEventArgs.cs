// Stand-in for the printer SDK: NotifyCloseScreen event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth2_5Library
{
    public class DevExtNotifyCloseScreenEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
