/*
 * Event data pairing a ReqGetCounterTicket request with a ResGetCounterTicket response, plus the
 * FunctionVersion and IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;
    
    public class GetCounterTicketEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        /// <summary>
        /// Plain string with no validation here, so a malformed address or null is stored as given.
        /// </summary>
        public string IPAddress;
        public ReqGetCounterTicket Request;
        public ResGetCounterTicket Response;
    }
}
