/*
 * Carries a card-write-end notification to event handlers. The IP address, MAC address, function
 * version and application settings go to the base event args. The raw status report is parsed
 * once, at construction, into a CardWriteEndNotifyReport.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    public class CardWriteEndNotifyEventArgs : AuthDevReportEventArgs
    {
        private CardWriteEndNotifyReport m_Report;

        public CardWriteEndNotifyEventArgs(string ipAddress, string macAddress, DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion functionVersion, RptAuthenticationStatus report, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Parsing happens here, so a null report throws ArgumentNullException before the event
            // object exists.
            m_Report = new CardWriteEndNotifyReport(report);
        }

        public CardWriteEndNotifyReport Report
        {
            get { return m_Report; }
        }
    }
}
