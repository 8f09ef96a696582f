// Stand-in for the printer SDK: ReturnCounterTicket event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library
{
    public class DevExtReturnCounterTicketEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
