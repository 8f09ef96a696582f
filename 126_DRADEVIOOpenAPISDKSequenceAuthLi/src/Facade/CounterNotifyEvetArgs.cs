/*
 * Carries one counter-notification call. The base type holds the device address, function version
 * and settings. This type adds a request wrapping the interface message and a response created
 * from that message's User.ID.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.Framework;
using IFCommon = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using IFNotify = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Counter通知画面呼出のデータの格納
    /// </summary>
    public class CounterNotifyEvetArgs : AuthDevRequestEventArgs
    {
        private DevRequests.CounterNotifyRequest m_Request;
        private DevRequests.CounterNotifyResponse m_Response;

        /// <summary>
        /// Builds the request before the response. A null requset or User throws
        /// NullReferenceException at requset.User.ID, unless the CounterNotifyRequest constructor
        /// has already thrown.
        /// </summary>
        public CounterNotifyEvetArgs(string ipAddress, string macAddress, IFCommon.FunctionVersionNS.FunctionVersion functionVersion, IFNotify.ReqNotifyCounter requset, AuthApplicationSettingInfo applicationSettingInfo) : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            m_Request = new DevRequests.CounterNotifyRequest(requset);
            m_Response = new DevRequests.CounterNotifyResponse(requset.User.ID);
        }

        /// <summary>
        /// Both fields are set only in the constructor, so Request and Response return the same
        /// instances for the object's whole lifetime.
        /// </summary>
        public DevRequests.CounterNotifyRequest Request
        {
            get
            {
                return m_Request;
            }
        }

        public DevRequests.CounterNotifyResponse Response
        {
            get
            {
                return m_Response;
            }
        }
    }
}
