// Stand-in for the printer SDK: GetFunctionLimitation event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library
{
    public class DevExtGetFunctionLimitationEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
