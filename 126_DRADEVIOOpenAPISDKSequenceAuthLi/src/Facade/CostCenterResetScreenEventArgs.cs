/*
 * Carries a request for the cost-center reset screen, together with the response that handlers
 * fill in. The base AuthDevRequestEventArgs receives the connection details, function version and
 * application settings. The constructor converts the interface-layer ReqGetCostCenterResetScreen
 * into a CostCenterResetScreenRequest and pairs it with a fresh CostCenterResetScreenResponse.
 * Neither property has a setter, so a handler answers by changing the Response object in place
 * rather than replacing it.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

using ExThreadPoolNS = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ExThreadPool;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// CostCenterResetScreenイベント実行の情報
    /// </summary>
    public class CostCenterResetScreenEventArgs : AuthDevRequestEventArgs
    {
        #region メンバ

        /// <summary>
        /// CostCenterResetScreenRequest クラスのインスタンス
        /// </summary>
        private CostCenterResetScreenRequest m_Request;
        /// <summary>
        /// CostCenterResetScreenResponse クラスのインスタンス
        /// </summary>
        private CostCenterResetScreenResponse m_Response;

        #endregion

        #region Public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="functionVersion">ファンクションバージョン</param>
        /// <param name="requset">ReqGetCostCenterResetScreen クラスのインスタンス</param>
        public CostCenterResetScreenEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqGetCostCenterResetScreen requset, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The request wrapper parses its argument right away, so a null request throws
            // ArgumentNullException before the response is created.
            this.m_Request = new CostCenterResetScreenRequest(requset);
            // Starts with an empty URL and a new message name; a handler sets
            // CostCenterResetScreenURL and the inherited result on this same instance.
            this.m_Response = new CostCenterResetScreenResponse();
        }

        #endregion

        #region Public プロパティ

        /// <summary>
        /// Request プロパティ
        /// </summary>
        /// <value>CostCenterResetScreenRequest クラスのインスタンス</value>
        /// <returns>CostCenterResetScreenRequest クラスのインスタンス</returns>
        public CostCenterResetScreenRequest Request
        {
            // Returns the request parsed in the constructor; it is never replaced.
            get { return this.m_Request; }
        }

        /// <summary>
        /// Response プロパティ
        /// </summary>
        /// <value>CostCenterResetScreenResponse クラスのインスタンス</value>
        /// <returns>CostCenterResetScreenResponse クラスのインスタンス</returns>
        public CostCenterResetScreenResponse Response
        {
            // Getter only: callers reach the response created in the constructor and change its
            // properties directly.
            get { return this.m_Response; }
        }

        #endregion
    }
}
