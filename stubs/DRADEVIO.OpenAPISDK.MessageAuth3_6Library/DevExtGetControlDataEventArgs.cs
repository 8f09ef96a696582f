// Stand-in for the printer SDK: GetControlData event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth3_6Library
{
    public class DevExtGetControlDataEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
