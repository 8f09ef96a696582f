// Stand-in for the printer SDK: GetScreen event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library
{
    public class DevExtGetScreenEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
