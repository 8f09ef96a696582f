/*
 * Event data pairing a ReqNotifyCounter request with a ResNotifyCounter response, plus the
 * FunctionVersion and IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
    
    public class NotifyCounterEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqNotifyCounter Request;
        /// <summary>
        /// No constructor fills this field, so it remains null until code holding the instance
        /// assigns it.
        /// </summary>
        public ResNotifyCounter Response;
    }
}
