// Stand-in for the printer SDK: SetDefaultApplication event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library
{
    public class DevExtSetDefaultApplicationEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
