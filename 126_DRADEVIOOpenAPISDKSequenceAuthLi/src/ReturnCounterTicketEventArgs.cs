/*
 * Event data pairing a ReqReturnCounterTicket request with a ResReturnCounterTicket response, plus
 * the FunctionVersion and IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
    
    public class ReturnCounterTicketEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        /// <summary>
        /// Stored as a bare string with no format check, so any text, including null, is accepted
        /// as given.
        /// </summary>
        public string IPAddress;
        public ReqReturnCounterTicket Request;
        public ResReturnCounterTicket Response;
    }
}
