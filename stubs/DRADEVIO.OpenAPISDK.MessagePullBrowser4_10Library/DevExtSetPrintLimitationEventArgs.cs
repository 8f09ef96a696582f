// Stand-in for the printer SDK: SetPrintLimitation event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_10Library
{
    public class DevExtSetPrintLimitationEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
