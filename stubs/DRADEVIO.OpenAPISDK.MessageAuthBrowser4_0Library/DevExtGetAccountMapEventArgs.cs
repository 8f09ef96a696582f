// Stand-in for the printer SDK: GetAccountMap event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library
{
    public class DevExtGetAccountMapEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
