/*
 * Event data pairing a ReqNotifyLogout request with a ResNotifyLogout response, together with the
 * FunctionVersion and IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
    
    public class NotifyLogoutEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqNotifyLogout Request;
        /// <summary>
        /// Public and non-readonly, so any holder of the instance may set it; it starts null.
        /// </summary>
        public ResNotifyLogout Response;
    }
}
