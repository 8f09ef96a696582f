// Stand-in for the printer SDK: NotifyLogout event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    public class DevExtNotifyLogoutEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
