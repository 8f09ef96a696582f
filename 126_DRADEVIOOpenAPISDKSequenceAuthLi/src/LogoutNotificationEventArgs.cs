/*
 * Event data that carries an RptLogoutNotification report with the FunctionVersion and an IP
 * address string, all public fields starting null.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS;

    public class LogoutNotificationEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public RptLogoutNotification Report;
    }
}
