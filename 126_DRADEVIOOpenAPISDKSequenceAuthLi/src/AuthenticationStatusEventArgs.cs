/*
 * Event data that bundles a FunctionVersion, an IP address string and an RptAuthenticationStatus
 * report as public fields, each null until assigned.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;

    public class AuthenticationStatusEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public RptAuthenticationStatus Report;
    }
}
