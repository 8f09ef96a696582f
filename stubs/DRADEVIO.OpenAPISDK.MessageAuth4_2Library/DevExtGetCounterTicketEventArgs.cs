// Stand-in for the printer SDK: GetCounterTicket event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library
{
    public class DevExtGetCounterTicketEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
