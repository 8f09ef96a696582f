// Stand-in for the printer SDK: GetData event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library
{
    public class DevExtGetDataEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
