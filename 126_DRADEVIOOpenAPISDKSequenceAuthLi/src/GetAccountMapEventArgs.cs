/*
 * Event data pairing a ReqGetAccountMap request with a ResGetAccountMap response, alongside the
 * FunctionVersion and IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;
    
    public class GetAccountMapEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqGetAccountMap Request;
        /// <summary>
        /// A public, non-readonly field, so any holder of the instance may replace it; it starts
        /// null.
        /// </summary>
        public ResGetAccountMap Response;
    }
}
