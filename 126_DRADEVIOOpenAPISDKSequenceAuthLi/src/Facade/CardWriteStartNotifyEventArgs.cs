/*
 * Carries a card-write-start notification to event handlers. The connection details, function
 * version and settings are handed to the base class unchanged. The raw status report is turned
 * into a CardWriteStartNotifyReport when the object is built.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    public class CardWriteStartNotifyEventArgs : AuthDevReportEventArgs
    {
        private CardWriteStartNotifyReport m_Report;

        public CardWriteStartNotifyEventArgs(string ipAddress, string macAddress, DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion functionVersion, RptAuthenticationStatus report, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The report is parsed here rather than on first access, so a null report throws
            // ArgumentNullException here.
            m_Report = new CardWriteStartNotifyReport(report);
        }

        public CardWriteStartNotifyReport Report
        {
            get { return m_Report; }
        }
    }
}
