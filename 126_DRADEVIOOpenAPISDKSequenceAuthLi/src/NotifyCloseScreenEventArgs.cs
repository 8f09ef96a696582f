/*
 * Event data holding an RptNotifyCloseScreen report, the FunctionVersion and an IP address string
 * as public fields that start null.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
    
    public class NotifyCloseScreenEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public RptNotifyCloseScreen Report;
    }
}
