/*
 * Bundles one received default-application setting request with the response that will be sent
 * back, for handlers of that event. The constructor passes the connection details, function
 * version and application settings to the base class, wraps the IF request in a
 * DefaultApplicationChangeRequest and creates an empty response; handlers read Request and fill in
 * Response.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// デフォルトアプリケーション設定要求受信イベント情報
    /// </summary>
    public class DefaultApplicationChangeEventArgs : AuthDevRequestEventArgs
    {
        // メンバ変数
        private DevRequests.DefaultApplicationChangeRequest m_Request;
        private DevRequests.DefaultApplicationChangeResponse m_Response;


        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="macAddress">MACアドレス</param>
        public DefaultApplicationChangeEventArgs(string ipAddress,
                                          string macAddress,
                                          IF.Common.FunctionVersionNS.FunctionVersion functionVersion,
                                          IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication request,
                                          CommonLibrary.Facade.AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The IF request is parsed at once, so a null request throws ArgumentNullException
            // from the request's Parse and the event args are not built.
            m_Request = new DevRequests.DefaultApplicationChangeRequest(request);

            // The response starts with an empty message and whatever result the base response
            // class starts with.
            m_Response = new DevRequests.DefaultApplicationChangeResponse();
        }

        #region プロパティ

        /// <summary>
        /// 要求 を 取得
        /// </summary>
        public DevRequests.DefaultApplicationChangeRequest Request
        {
            get { return m_Request; }
        }

        /// <summary>
        /// 応答 を 取得
        /// </summary>
        public DevRequests.DefaultApplicationChangeResponse Response
        {
            get { return m_Response; }
        }

        #endregion
    }
}
