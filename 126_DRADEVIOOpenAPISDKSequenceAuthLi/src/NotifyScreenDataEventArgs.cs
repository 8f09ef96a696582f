/*
 * Event data pairing a ReqNotifyScreenData request with a ResNotifyScreenData response, plus the
 * FunctionVersion and IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;

    public class NotifyScreenDataEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqNotifyScreenData Request;
        /// <summary>
        /// Starts null because nothing in the class sets it; code holding the instance assigns it
        /// directly.
        /// </summary>
        public ResNotifyScreenData Response;
    }
}
