///////////////////////////////////////////////////////////
// DeleteUserPropertiesRequest.cs
// 機能別リクエストの定義を行うクラス
// [Generated] Generatorで定義した型定義を元に、API仕様書からExcelの生成、ライブラリのソースを生成する。本ソースは次の型定義をもとに生成された : ReqClearUserPropertiesNS
///////////////////////////////////////////////////////////
using System;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResClearUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ErrorInfoNS;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// ユーザプロパティ一括削除のリクエスト
    /// 
    /// ユーザプロパティ一括削除のリクエストを送信する場合はこのクラスに対し必要な設定を行った上、サーバに対して認証クライアントを使用して要求を送信する必要がある。
    /// 
    /// ・必須プロパティ
    /// ClearAllProperties
    /// 
    /// ・必須ではないプロパティ
    /// 
    /// [Generated] このクライアントのクラスは型定義 等 をもとに自動生成されている。かつ、オンデマンドパス="ルート"を生成対象にしている場合、
    /// オンデマンドパス="子エレメント"で生成する型定義の値をデフォルト設定する。
    /// </summary>
    public class DeleteUserPropertiesRequest : AuthAppRequest
    {
        private string m_UserID;
        private UserCollection m_UserList;
        private NotifyProcessResultInfo m_NotifyProcessResultInfo;
        /// <summary>
        /// 例外情報
        /// </summary>
        private System.Exception m_Exception;
        /// <summary>
        /// Request定義のソースとなったダイレクトXMLオブジェクト
        /// </summary>
        private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties m_BaseObject;

        /// <summary>
        /// DeleteUserPropertiesRequestクラスのインスタンスを初期化します。
        /// </summary>
        public DeleteUserPropertiesRequest()
        {
            // The message name is fixed per request type and identifies this operation to the
            // shared base class; each request class sets its own value here.
            m_MessageName = "AppReqExtClearUserProperties";
            m_UserID = string.Empty;
            m_UserList = null;
            // A default notification object exists from construction, so the request always
            // carries a notification element unless a caller assigns null.
            m_NotifyProcessResultInfo = new NotifyProcessResultInfo();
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
            // Nack state is reset before every send so a reused request object does not report the
            // refusal from an earlier call.
            m_NackError = null;
            m_HasNackError = false;
            AuthClientBase authClient = null;

            // Only the authentication and authentication-browser application types have a client
            // here; any other type, including remote access, throws before anything is sent.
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

            // The protocol settings are pushed into the client before the call, because the client
            // instance comes from a manager and may hold settings from another request.
            authClient.SetClientProtocol(ClientProtocol);
            
            try 
            {
                authClient.DeleteUserProperties(this);
            } 
            catch (SDKLibraryNackException nr) 
            {
                // A Nack is recorded on this object and reported as false instead of being
                // rethrown; communication and translation failures are not caught and still
                // propagate.
                m_NackError = (NackError)nr;
                m_HasNackError = true;
                return false;
            }
            return true;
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
            // Same flow as the single-argument overload, except that the administrator password is
            // passed through to the client call.
            m_NackError = null;
            m_HasNackError = false;
            AuthClientBase authClient = null;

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

            authClient.SetClientProtocol(ClientProtocol);
            
            try 
            {
                authClient.DeleteUserProperties(this, adminPassword);
            } 
            catch (SDKLibraryNackException nr) 
            {
                m_NackError = (NackError)nr;
                m_HasNackError = true;
                return false;
            }
            return true;
        }


        /// <summary>
        /// スキーマで定義されているダイレクトXMLクラスのオブジェクトを生成してReqClearUserPropertiesクラスのプロパティを全て設定する
        /// 
        /// このクラスのプロパティの予約領域にobjectとして値を設定した場合はその値がそのまま設定される
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties ToReqClearUserProperties()
        {
            // A fresh wire object is built on every call; BaseObject is neither read nor updated
            // here.
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties baseObject = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties();

            // A null or empty ID omits the User element entirely rather than sending an empty ID.
            if (!String.IsNullOrEmpty(m_UserID))
            {
                baseObject.User = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User();
                baseObject.User.ID = m_UserID;
            }
            if (m_UserList != null)
            {
                baseObject.UserList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.UserList();
                // Null entries in the list are skipped, so the sent list can be shorter than
                // UserList.Count.
                foreach (User current in m_UserList)
                {
                    if (current != null)
                    {
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User v = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User();
                        v = current.ToReqClearUserProperties();
                        baseObject.UserList.Add( v );
                    }
                }
            }
            // ClearAllProperties is always sent as "1"; no property of this class can change it.
            baseObject.ClearAllProperties = "1";
            if( m_NotifyProcessResultInfo != null )
            {
                baseObject.ProcessResultNotifyInformation = m_NotifyProcessResultInfo.ToProcessResultNotifyInformation();
            }

            return baseObject;
        }

        /// <summary>
        /// ダイレクトXMLクラスのオブジェクトを引数に渡してそのオブジェクトの内容を解析し、このクラスのプロパティに値を設定する
        /// 
        /// このクラスのプロパティの予約領域にobjectとして値を設定した場合はその値がそのまま設定される
        /// </summary>
        /// <param name="source">ダイレクトXMLクラスのインスタンス</param>
        public virtual void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties source)
        {
            // Parse keeps the source as BaseObject and only overwrites fields whose elements are
            // present, so absent elements leave earlier values in place.
            if (source == null)
            {
                throw new global::System.ArgumentNullException("source");
            }
            m_BaseObject = source;

            if (source.User != null)
            {
                m_UserID = source.User.ID;
            }
            if (source.UserList != null)
            {
                if (source.UserList.User != null)
                {
                    if (m_UserList == null)
                    {
                        m_UserList = new UserCollection();
                    }
                    // An existing list is cleared and refilled, so parsed users replace, rather
                    // than add to, the users already set.
                    m_UserList.Clear();

                    for (int i = 0; i < source.UserList.User.Length; i++)
                    {
                        User a = new User();
                        a.Parse(source.UserList.User[i]);
                        m_UserList.Add(a);
                    }
                }
            }

            // A missing notification element leaves the current notification settings unchanged.
            if (source.ProcessResultNotifyInformation != null)
            {
                if (m_NotifyProcessResultInfo == null)
                {
                    m_NotifyProcessResultInfo = new NotifyProcessResultInfo();
                }
                m_NotifyProcessResultInfo.Parse(source.ProcessResultNotifyInformation);
            }
        }

        /// <summary>
        /// ユーザーID [M]
        /// ユーザIDを入力する。
        /// ・文字列長：0-0
        /// ・使用可能文字：＼／：＊＜＞＿｜".',`"
        /// 
        /// [Generated] data/Pattern_ClientRequestにOnDemandPath="子エレメント"と記入すれば、ここにはReqClearUserPropertiesNS.UserクラスのIDプロパティの情報が入る。
        /// </summary>
        public string UserID
        {
            get
            {
                return m_UserID;
            }
            set
            {
                m_UserID = value;
            }
        }
        /// <summary>
        /// ユーザー一覧情報 [M]
        /// </summary>
        public UserCollection UserList
        {
            get
            {
                return m_UserList;
            }
            set
            {
                m_UserList = value;
            }
        }
        /// <summary>
        /// 完了通知接続先指定情報
        /// </summary>
        public NotifyProcessResultInfo NotifyProcessResultInfo
        {
            get
            {
                return m_NotifyProcessResultInfo;
            }
            set
            {
                m_NotifyProcessResultInfo = value;
            }
        }

        /// <summary>
        /// 例外を取得する
        /// </summary>
        public System.Exception Exception
        {
            get
            {
                return m_Exception;
            }
        }
        /// <summary>
        /// Request定義のソースとなったダイレクトXMLオブジェクト
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties BaseObject
        {
            get
            {
                return m_BaseObject;
            }
            set
            {
                m_BaseObject = value;
            }
        }
    }
}
