/*
 * Carries a combined-authentication-end notification to event handlers. Connection details,
 * function version and settings go to the base event args. The raw status report is parsed into a
 * CombinedAuthenticationEndNotifyReport when the object is built.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    public class CombinedAuthenticationEndNotifyEventArgs : AuthDevReportEventArgs
    {
        private CombinedAuthenticationEndNotifyReport m_Report;

        public CombinedAuthenticationEndNotifyEventArgs(string  ipAddress, string macAddress, DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion functionVersion, RptAuthenticationStatus report, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Parsing runs in the constructor, so a null report throws ArgumentNullException and
            // no event object is created.
            m_Report = new CombinedAuthenticationEndNotifyReport(report);
        }

        public CombinedAuthenticationEndNotifyReport Report
        {
            get { return m_Report; }
        }
    }
}
