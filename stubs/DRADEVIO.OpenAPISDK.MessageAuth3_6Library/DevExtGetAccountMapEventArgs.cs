// Stand-in for the printer SDK: GetAccountMap event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth3_6Library
{
    public class DevExtGetAccountMapEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
