/*
 * Event data for a privileged-user counter notification. Besides the connection details passed to
 * the base class, it holds the parsed request and a response object for the handler to fill in.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// 課金管理API(SequenceLib)特権ユーザーカウンタ通知イベントデータクラスです。
    /// </summary>
    public class SpecialUserCounterNotifyEvetArgs : AuthDevRequestEventArgs
    {
        private SpecialUserCounterNotifyRequest m_Request;
        private CounterNotifyResponse m_Response;

        #region constructor
        /// <summary>
        /// 特権ユーザーカウンタ通知イベントデータオブジェクトを生成します。
        /// </summary>
        public SpecialUserCounterNotifyEvetArgs(string ipAddress
                                                , string macAddress
                                                , FunctionVersion functionVersion
                                                , ReqNotifyCounter requset
                                                , AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Runs first, so a null request fails here with ArgumentNullException from Parse
            // before the next line dereferences it.
            m_Request = new SpecialUserCounterNotifyRequest(requset);
            // Seeds the response with the requesting user's ID, which ToResNotifyCounter returns
            // on a successful result. A request without a User section throws
            // NullReferenceException here.
            m_Response = new CounterNotifyResponse(requset.User.ID);
        }
        #endregion constructor

        #region public property
        /// <summary>
        /// 特権ユーザーカウンタ通知リクエストを取得します。
        /// </summary>
        public SpecialUserCounterNotifyRequest Request
        {
            get
            {
                return m_Request;
            }
        }

        /// <summary>
        /// カウンタ通知レスポンスを取得します。
        /// </summary>
        public CounterNotifyResponse Response
        {
            get
            {
                return m_Response;
            }
        }
        #endregion public property
    }
}
