///////////////////////////////////////////////////////////
// LogoutUserRequest.cs
// 機能別リクエストの定義を行うクラス
// [Generated] Generatorで定義した型定義を元に、API仕様書からExcelの生成、ライブラリのソースを生成する。本ソースは次の型定義をもとに生成された : ReqUserLogoutNS
///////////////////////////////////////////////////////////
using System;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResUserLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ErrorInfoNS;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// ユーザーログアウトリクエストのリクエスト
    /// 
    /// ユーザーログアウトリクエストのリクエストを送信する場合はこのクラスに対し必要な設定を行った上、サーバに対して認証クライアントを使用して要求を送信する必要がある。
    /// 
    /// ・必須プロパティ
    /// ApplicationID
    /// ApplicationNo
    /// 
    /// ・必須ではないプロパティ
    /// 
    /// [Generated] このクライアントのクラスは型定義 等 をもとに自動生成されている。かつ、オンデマンドパス="ルート"を生成対象にしている場合、
    /// オンデマンドパス="子エレメント"で生成する型定義の値をデフォルト設定する。
    /// </summary>
    public class LogoutUserRequest : AuthAppRequest
    {
        private string m_ApplicationID;
        private int m_ApplicationNo;
        /// <summary>
        /// Request定義のソースとなったダイレクトXMLオブジェクト
        /// </summary>
        private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout m_BaseObject;

        /// <summary>
        /// LogoutUserRequestクラスのインスタンスを初期化します。
        /// <param name="applicationNo">登録AP番号</param>
        /// </summary>
        public LogoutUserRequest(int applicationNo, string applicationID)
        {
            // Both application values are required by the request; the constructor stores them as
            // given without checking null or range.
            m_MessageName = "AppReqExtUserLogout";
            m_ApplicationID = applicationID;
            m_ApplicationNo = applicationNo;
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
            // Nack state is cleared so a reused logout request reports only the current result.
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

            // Protocol settings are applied to the client from the manager before the request is
            // passed in.
            authClient.SetClientProtocol(ClientProtocol);
            
            try 
            {
                // The client receives this whole request object and reads the application
                // registration from it.
                authClient.LogoutUser(this);
            } 
            catch (SDKLibraryNackException nr) 
            {
                // A refusal is stored on this object and reported as false instead of being
                // thrown.
                m_NackError = (NackError)nr;
                m_HasNackError = true;
                return false;
            }
            return true;
        }


        /// <summary>
        /// スキーマで定義されているダイレクトXMLクラスのオブジェクトを生成してReqUserLogoutクラスのプロパティを全て設定する
        /// 
        /// このクラスのプロパティの予約領域にobjectとして値を設定した場合はその値がそのまま設定される
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout ToReqLogoutRequest()
        {
            // The registration element is always sent; a null ApplicationID is passed through
            // unchanged.
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout baseObject = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout();

            baseObject.ApplicationRegistration = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ApplicationRegistration();
            baseObject.ApplicationRegistration.ID = m_ApplicationID;
            // The number is sent as decimal text, for example an ApplicationNo of 3 becomes "3".
            baseObject.ApplicationRegistration.No = m_ApplicationNo.ToString();
            return baseObject;
        }

        /// <summary>
        /// ダイレクトXMLクラスのオブジェクトを引数に渡してそのオブジェクトの内容を解析し、このクラスのプロパティに値を設定する
        /// 
        /// このクラスのプロパティの予約領域にobjectとして値を設定した場合はその値がそのまま設定される
        /// </summary>
        /// <param name="source">ダイレクトXMLクラスのインスタンス</param>
        public virtual void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout source)
        {
            if (source == null)
            {
                throw new global::System.ArgumentNullException("source");
            }
            // The source is kept as BaseObject, while the values sent later are built from the
            // fields, not from BaseObject.
            m_BaseObject = source;

            if (source.ApplicationRegistration != null)
            {
                // The ID is copied whenever the registration element exists, so a missing ID sets
                // it to null.
                m_ApplicationID = source.ApplicationRegistration.ID;
                if (source.ApplicationRegistration.No != null)
                {
                    // int.Parse throws FormatException or OverflowException on a non-numeric or
                    // out-of-range number; a missing number keeps the current value.
                    m_ApplicationNo = int.Parse(source.ApplicationRegistration.No);
                }
            }
        }

        /// <summary>
        /// 登録アプリケーションID [M]
        /// 
        /// [Generated] data/Pattern_ClientRequestにOnDemandPath="子エレメント"と記入すれば、ここにはReqUserLogoutNS.ApplicationRegistrationクラスのIDプロパティの情報が入る。
        /// </summary>
        public string ApplicationID
        {
            get
            {
                return m_ApplicationID;
            }
            set
            {
                m_ApplicationID = value;
            }
        }
        /// <summary>
        /// 登録AP番号 [M]
        /// 
        /// [Generated] data/Pattern_ClientRequestにOnDemandPath="子エレメント"と記入すれば、ここにはReqUserLogoutNS.ApplicationRegistrationクラスのNoプロパティの情報が入る。
        /// </summary>
        public int ApplicationNo
        {
            get
            {
                return m_ApplicationNo;
            }
            set
            {
                m_ApplicationNo = value;
            }
        }
        /// <summary>
        /// Request定義のソースとなったダイレクトXMLオブジェクト
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout BaseObject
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
