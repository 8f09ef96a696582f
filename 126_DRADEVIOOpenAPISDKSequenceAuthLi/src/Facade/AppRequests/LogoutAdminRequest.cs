///////////////////////////////////////////////////////////
// LogoutAdminRequest.cs
// 機能別リクエストの定義を行うクラス
// [Generated] Generatorで定義した型定義を元に、API仕様書からExcelの生成、ライブラリのソースを生成する。本ソースは次の型定義をもとに生成された : 
///////////////////////////////////////////////////////////
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// ログアウトリクエスト
    /// 
    /// ログアウトリクエストを送信する場合はこのクラスに対し必要な設定を行った上、サーバに対して認証クライアントを使用して要求を送信する必要がある。
    /// 
    /// ・必須プロパティ
    /// 
    /// ・必須ではないプロパティ
    /// 
    /// [Generated] このクライアントのクラスは型定義 等 をもとに自動生成されている。かつ、オンデマンドパス="ルート"を生成対象にしている場合、
    /// オンデマンドパス="子エレメント"で生成する型定義の値をデフォルト設定する。
    /// </summary>
    public class LogoutAdminRequest : AuthAppRequest
    {

        /// <summary>
        /// LogoutAdminRequestクラスのインスタンスを初期化します。
        /// </summary>
        public LogoutAdminRequest()
        {
            // Logout takes no password or body fields; only the message name identifies the
            // operation.
            m_MessageName = "AppReqExtLogout";
        }

        /// <summary>
        /// リクエストを送信する
        /// </summary>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryNackException">Nackを受信しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryCommunicationErrorException">通信エラーが発生しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryTranslationFailedException">電文の解析に失敗しました。</exception>
        /// <param name="address">接続先のIPAddress</param>
        /// <returns>送信が成功したかどうか</returns>
        public bool Send(string address)
        {
            // Nack state is cleared before each send so the result reflects only this call.
            m_NackError = null;
            m_HasNackError = false;
            AuthClientBase authClient = null;

            // Only the authentication and authentication-browser types have a client; any other
            // type throws before sending.
            switch (ClientProtocol.FunctionVersion.ApplicationType)
            {
                case ApplicationType.Authentication:
                    authClient = AuthClientManager.GetAuthClient(address);
                    break;
                case ApplicationType.AuthBrowser:
                    authClient = AuthBrowserClientManager.GetAuthBrowserClient(address);
                    break;
                case ApplicationType.AppRemoteAccess:
                default:
                    throw new SDKLibraryInvalidOperationException("ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + ClientProtocol.FunctionVersion.ApplicationType);
            }

            // Protocol settings must reach the client before LogoutAdmin, since the client comes
            // from a shared manager.
            authClient.SetClientProtocol(ClientProtocol);
            
            try 
            {
                authClient.LogoutAdmin();
            } 
            catch (SDKLibraryNackException nr) 
            {
                // A refusal is recorded here and reported as false; communication and translation
                // errors are not caught.
                m_NackError = (NackError)nr;
                m_HasNackError = true;
                return false;
            }
            return true;
        }

    }
}
