// Stand-in for the printer SDK: GetCounterTicket event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuth2_5Library
{
    public class DevExtGetCounterTicketEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
