/*
 * Bundles a received connection check request with the response to send back, for handlers of that
 * event; the base class keeps the address, function version and application settings.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    public class DeviceConnectConfirmEventArgs : AuthDevRequestEventArgs
    {
        private DevRequests.DeviceConnectConfirmRequest m_Request;
        private DevRequests.DeviceConnectConfirmResponse m_Response;

        public DeviceConnectConfirmEventArgs(string ipAddress,
                               string macAddress,
                               IF.Common.FunctionVersionNS.FunctionVersion functionVersion,
                               IF.ReqConfirmConnectNS.ReqConfirmConnect request,
                               CommonLibrary.Facade.AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The IF request is parsed here, so a null request throws; the response starts empty
            // and carries only a result.
            m_Request = new DevRequests.DeviceConnectConfirmRequest(request);

            m_Response = new DevRequests.DeviceConnectConfirmResponse();
        }

        #region プロパティ

        public DevRequests.DeviceConnectConfirmRequest Request
        {
            get { return m_Request; }
        }

        public DevRequests.DeviceConnectConfirmResponse Response
        {
            get { return m_Response; }
        }

        #endregion
    }
}
