/*
 * Event data for the startup user configuration query. The constructor hands the device addresses,
 * function version and settings to the base class and parses the raw message into a
 * StartupRequest. It also creates a StartupResponse whose default application and MyPanel objects
 * are ready to fill. Request and Response are get-only, so a handler changes the response in
 * place.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// MFProから起動要求を受信した際に発生するイベントのための情報を保持するクラスです。
    /// </summary>
    public class StartupRequestEventArgs : AuthDevRequestEventArgs
    {
        private StartupRequest m_Request;
        private StartupResponse m_Response;


        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="ipAddress">MFProのIPアドレス</param>
        /// <param name="macAddress">MFProのMACアドレス</param>
        /// <param name="functionVersion">選択したアプリケーションのFunctionVersionを表します。</param>
        /// <param name="request">MFProからのユーザ情報問合せ要求を表します。</param>
        /// <param name="applicationSettingInfo">認証アプリケーションの設定情報を表します。</param>
        public StartupRequestEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqGetUserConfiguration request, AuthApplicationSettingInfo applicationSettingInfo)
            :base(ipAddress, macAddress,functionVersion, applicationSettingInfo)
        {
            // A null request throws ArgumentNullException from StartupRequest.Parse, so no event
            // data is built.
            m_Request = new StartupRequest(request);
            // The handler's changes to this response, such as its default application and MyPanel,
            // stay on this one instance.
            m_Response = new StartupResponse();
        }

        /// <summary>
        /// MFProからのユーザ情報問合せ要求情報を取得します。
        /// </summary>
        /// <value>MFProからのユーザ情報問合せ要求情報を表すStartupRequestオブジェクト</value>
        public StartupRequest Request
        {
            get { return m_Request; }
        }

        /// <summary>
        /// 認証アプリケーションからMFProに起動応答を送信する際に利用するStartupResponseオブジェクトを取得します。
        /// </summary>
        /// <value>MFProに起動応答を送信する際に利用するStartupResponseオブジェクト</value>
        public StartupResponse Response
        {
            get { return m_Response; }
        }
    }
}
