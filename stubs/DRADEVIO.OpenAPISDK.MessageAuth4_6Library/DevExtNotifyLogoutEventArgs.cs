// Stand-in for the printer SDK: NotifyLogout event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library
{
    public class DevExtNotifyLogoutEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
