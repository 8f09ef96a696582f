/*
 * Event data holding an RptNotifySMBFBInfo report with the FunctionVersion and an IP address
 * string, all public fields that start null.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS;

    public class NotifySMBFBInfoEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public RptNotifySMBFBInfo Report;
    }
}
