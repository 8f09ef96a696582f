/*
 * Event data pairing a ReqConfirmConnect request with a ResConfirmConnect response, plus the
 * FunctionVersion and IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;
    
    public class ConfirmConnectEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqConfirmConnect Request;
        /// <summary>
        /// No constructor sets this field, so it stays null until code holding the instance assigns
        /// it.
        /// </summary>
        public ResConfirmConnect Response;
    }
}
