// Stand-in for the printer SDK: GetFunctionLimitation event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth2_5Library
{
    public class DevExtGetFunctionLimitationEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
