// Stand-in for the printer SDK: GetUserConfiguration event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library
{
    public class DevExtGetUserConfigurationEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
