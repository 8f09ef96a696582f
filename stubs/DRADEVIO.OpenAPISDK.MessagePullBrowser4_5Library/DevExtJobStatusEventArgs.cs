// Stand-in for the printer SDK: JobStatus event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    public class DevExtJobStatusEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
