// Stand-in for the printer SDK: ConfirmConnect event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth3_6Library
{
    public class DevExtConfirmConnectEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
