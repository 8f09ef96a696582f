// Stand-in for the printer SDK: ReturnCounterTicket event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library
{
    public class DevExtReturnCounterTicketEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
