/*
 * Event data that holds a ReqGetCostCenterResetScreen request, a ResGetCostCenterResetScreen
 * response, the FunctionVersion and an IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCostCenterResetScreenNS;

    public class GetCostCenterResetScreenEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqGetCostCenterResetScreen Request;
        /// <summary>
        /// Starts null, since the class has no constructor; it is filled only by whatever code
        /// assigns it directly.
        /// </summary>
        public ResGetCostCenterResetScreen Response;
    }
}
