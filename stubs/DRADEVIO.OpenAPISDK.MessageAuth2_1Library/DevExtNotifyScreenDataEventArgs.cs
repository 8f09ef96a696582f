// Stand-in for the printer SDK: NotifyScreenData event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth2_1Library
{
    public class DevExtNotifyScreenDataEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
