// Stand-in for the printer SDK: GetCounterTicket event data; carries the sending device's address.
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library
{
    public class DevExtGetCounterTicketEventArgs : EventArgs
    {
        public string IPAddress;
    }
}
