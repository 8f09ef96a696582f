// Stand-in for the printer SDK: GetUserConfiguration event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    public class DevExtGetUserConfigurationEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
