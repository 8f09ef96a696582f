// Stand-in for the printer SDK: GetAccountMap event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library
{
    public class DevExtGetAccountMapEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
