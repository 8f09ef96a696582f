/*
 * Event data bundling a ReqSetDefaultApplication request and a ResSetDefaultApplication response
 * with the FunctionVersion and an IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
    
    public class SetDefaultApplicationEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqSetDefaultApplication Request;
        /// <summary>
        /// A writable public field with no default, so it reads null until some code holding the
        /// instance assigns it.
        /// </summary>
        public ResSetDefaultApplication Response;
    }
}
