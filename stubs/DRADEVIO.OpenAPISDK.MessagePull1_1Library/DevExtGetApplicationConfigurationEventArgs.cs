// Stand-in for the printer SDK: GetApplicationConfiguration event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library
{
    public class DevExtGetApplicationConfigurationEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
