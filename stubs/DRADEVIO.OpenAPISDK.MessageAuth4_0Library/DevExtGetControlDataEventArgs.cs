// Stand-in for the printer SDK: GetControlData event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library
{
    public class DevExtGetControlDataEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
