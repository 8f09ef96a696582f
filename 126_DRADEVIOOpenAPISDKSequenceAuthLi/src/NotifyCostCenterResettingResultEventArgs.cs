/*
 * Event data carrying an RptNotifyCostCenterResettingResult report along with the FunctionVersion
 * and an IP address string, each a writable public field starting null.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS;

    public class NotifyCostCenterResettingResultEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public RptNotifyCostCenterResettingResult Report;
    }
}
