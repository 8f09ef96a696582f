/*
 * Sends a network-device user authentication notice through the main control manager held by
 * AuthClientBase, tagged with the AuthenticationSequence application type; it follows the same
 * steps as the browser client but takes a different request type.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    internal class AuthClient : AuthClientBase
    {
        public static readonly ApplicationType ApplicationType = ApplicationType.AuthenticationSequence;

        public AuthClient(string ipAddress)
            : base(ipAddress, ApplicationType)
        {
        }

        public void AuthenticateUser(AuthenticateUserWithNetworkDeviceRequest request)
        {
            // アプリケーション実行コントロールマネージャの設定を更新
            base.UpdateMainControlManagerSetting();

            // ユーザ認証通知を実行
            IF.StatusInfoNS.StatusInfo ret;
            // A prebuilt BaseObject on the request is sent unchanged; otherwise the request
            // converts its own fields into the notice.
            if (request.BaseObject != null)
            {
                ret = m_MainControlManager.NotifyAuthenticate(request.BaseObject);
            }
            else
            {
                ret = m_MainControlManager.NotifyAuthenticate(request.ToReqNotifyAuthenticate());
            }

            // 通信結果チェック
            CheckConnectionResult(ret);
        }

    }
}
