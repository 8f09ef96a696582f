///////////////////////////////////////////////////////////
// LoginAdminRequest.cs
// 機能別リクエストの定義を行うクラス
// [Generated] Generatorで定義した型定義を元に、API仕様書からExcelの生成、ライブラリのソースを生成する。本ソースは次の型定義をもとに生成された : 
///////////////////////////////////////////////////////////
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// ログインリクエスト
    /// 
    /// ログインリクエストを送信する場合はこのクラスに対し必要な設定を行った上、サーバに対して認証クライアントを使用して要求を送信する必要がある。
    /// 
    /// ・必須プロパティ
    /// 
    /// ・必須ではないプロパティ
    /// 
    /// [Generated] このクライアントのクラスは型定義 等 をもとに自動生成されている。かつ、オンデマンドパス="ルート"を生成対象にしている場合、
    /// オンデマンドパス="子エレメント"で生成する型定義の値をデフォルト設定する。
    /// </summary>
    public class LoginAdminRequest : AuthAppRequest
    {

        /// <summary>
        /// LoginAdminRequestクラスのインスタンスを初期化します。
        /// </summary>
        public LoginAdminRequest()
        {
            // Login carries no body fields; only the message name and the administrator password
            // reach the client.
            m_MessageName = "AppReqExtLogin";
        }

        /// <summary>
        /// リクエストを送信する
        /// </summary>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryNackException">Nackを受信しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryCommunicationErrorException">通信エラーが発生しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryTranslationFailedException">電文の解析に失敗しました。</exception>
        /// <param name="address">接続先のIPAddress</param>
        /// <param name="adminPassword">パスワード</param>
        /// <returns>送信が成功したかどうか</returns>
        public bool Send(string address, string adminPassword)
        {
            // Nack state is reset first so a reused login request does not report an earlier
            // refusal.
            m_NackError = null;
            m_HasNackError = false;
            AuthClientBase authClient = null;

            // Only the authentication and authentication-browser types have a client; remote
            // access and unknown types throw an invalid operation exception.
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

            // Protocol settings are applied to the client obtained from the manager before it
            // sends.
            authClient.SetClientProtocol(ClientProtocol);
            
            try 
            {
                // Success is returned only after LoginAdmin completes without a Nack; other
                // exceptions propagate to the caller.
                authClient.LoginAdmin(adminPassword);
                return true;
            } 
            catch (SDKLibraryNackException nr) 
            {
                // A refusal is stored on this object and reported as false instead of being
                // thrown.
                m_NackError = (NackError)nr;
                m_HasNackError = true;
                return false;
            }
        }

    }
}
