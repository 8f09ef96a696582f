using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Describes data to pass to the NotifySMBFBInfo event handler
    /// </summary>
    public class SMBFBInfoNotificationEventArgs : AuthDevReportEventArgs
    {
        /// <summary>
        /// SMBFBInfoNotification information
        /// </summary>
        private SMBFBInfoNotificationReport m_Report;

        /// <summary>
        /// Initialize a new instance of the SMBFBInfoNotificationEventArgs class
        /// </summary>
        /// <param name="ipAddress">IP address</param>
        /// <param name="macAddress">Mac addess</param>
        /// <param name="functionVersion">function version</param>
        /// <param name="report">IF Report</param>
        /// <param name="applicationSettingInfo">application setting information</param>
        public SMBFBInfoNotificationEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, RptNotifySMBFBInfo report, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The report is parsed immediately, so a null report makes the constructor throw
            // ArgumentNullException.
            m_Report = new SMBFBInfoNotificationReport(report);
        }

        /// <summary>
        /// Gets SMBFBInfoNotification information
        /// </summary>
        public SMBFBInfoNotificationReport Report
        {
            get { return m_Report; }
        }

    }
}
