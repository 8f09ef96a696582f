/*
 * Event data bundling a ReqGetFunctionLimitation request and a ResGetFunctionLimitation response
 * with the FunctionVersion and an IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;
    
    public class GetFunctionLimitationEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqGetFunctionLimitation Request;
        /// <summary>
        /// Writable public field with no default value, so it reads null until some code assigns
        /// it.
        /// </summary>
        public ResGetFunctionLimitation Response;
    }
}
