// Stand-in for the printer SDK: NotifyCloseScreen event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library
{
    public class DevExtNotifyCloseScreenEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
