///////////////////////////////////////////////////////////
// GetUserPropertiesRequest.cs
// 機能別リクエストの定義を行うクラス
// [Generated] Generatorで定義した型定義を元に、API仕様書からExcelの生成、ライブラリのソースを生成する。本ソースは次の型定義をもとに生成された : ReqGetUserPropertiesNS
///////////////////////////////////////////////////////////
using System;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ErrorInfoNS;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// ユーザプロパティ取得のリクエスト
    /// 
    /// ユーザプロパティ取得のリクエストを送信する場合はこのクラスに対し必要な設定を行った上、サーバに対して認証クライアントを使用して要求を送信する必要がある。
    /// 
    /// ・必須プロパティ
    /// ・必須ではないプロパティ
    /// 
    /// [Generated] このクライアントのクラスは型定義 等 をもとに自動生成されている。かつ、オンデマンドパス="ルート"を生成対象にしている場合、
    /// オンデマンドパス="子エレメント"で生成する型定義の値をデフォルト設定する。
    /// </summary>
    public class GetUserPropertiesRequest : AuthAppRequest
    {

        /// <summary>
        /// Constructor default is EachAttribute, but ToReqGetUserProperties always sends EachUser
        /// regardless of this field.
        /// </summary>
        private GetDetailType m_GetDetailType;
        private UserCollection m_UserList;
        /// <summary>
        /// Request定義のソースとなったダイレクトXMLオブジェクト
        /// </summary>
        private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties m_BaseObject;

        /// <summary>
        /// GetUserPropertiesRequestクラスのインスタンスを初期化します。
        /// </summary>
        public GetUserPropertiesRequest()
        {
            m_MessageName = "AppReqExtGetUserProperties";
            // GetDetailType is read from Parse and the property, while the outgoing request uses
            // its own fixed value.
            m_GetDetailType = GetDetailType.EachAttribute;
        }

        /// <summary>
        /// リクエストを送信する
        /// </summary>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryNackException">Nackを受信しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryCommunicationErrorException">通信エラーが発生しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryTranslationFailedException">電文の解析に失敗しました。</exception>
        /// <param name="address">接続先のIPAddress</param>
        /// <param name="adminPassword">パスワード</param>
        /// <returns>送信した結果得られたResponseに対応したObject</returns>
        public UserAcquisitionInfo Send(string address, string adminPassword)
        {
            // Nack state is reset before each send so an earlier refusal is not reported again.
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

            authClient.SetClientProtocol(ClientProtocol);
            
            try 
            {
                // The response object comes back directly from the client; on a Nack the method
                // returns null, so callers check HasNackError or null.
                return authClient.GetUserProperties(this, adminPassword);
            } 
            catch (SDKLibraryNackException nr) 
            {
                m_NackError = (NackError)nr;
                m_HasNackError = true;
                return null;
            }
        }


        /// <summary>
        /// ダイレクトXMLクラスのオブジェクトからインスタンス化したUserAcquisitionInfoクラスのインスタンスを返す
        /// </summary>
        /// <param name="source">ダイレクトXMLクラスのインスタンス</param>
        /// <returns>インスタンス化したクラス</returns>
        public UserAcquisitionInfo ToUserAcquisitionInfo(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties source)
        {
            // Builds a fresh UserAcquisitionInfo from a response and leaves this request
            // unchanged.
            if(null == source)
            {
                throw new global::System.ArgumentNullException("source");
            }

            UserAcquisitionInfo responseObject = new UserAcquisitionInfo();
            responseObject.Parse(source);
            return responseObject;
        }

        /// <summary>
        /// スキーマで定義されているダイレクトXMLクラスのオブジェクトを生成してReqGetUserPropertiesクラスのプロパティを全て設定する
        /// 
        /// このクラスのプロパティの予約領域にobjectとして値を設定した場合はその値がそのまま設定される
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties ToReqGetUserProperties()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties baseObject = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties();
            // The detail type is fixed to EachUser, so the GetDetailType property has no effect on
            // the sent request.
            baseObject.GetDetailType = ((int)GetDetailType.EachUser).ToString();
            // With no user list, no EachUserAcquisitionDetail element is sent at all.
            if (m_UserList != null)
            {
                baseObject.EachUserAcquisitionDetail = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.EachUserAcquisitionDetail();
                baseObject.EachUserAcquisitionDetail.UserList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.UserList();
                foreach (User current in m_UserList)
                {
                    // Null entries are skipped, so the sent list can be shorter than
                    // UserList.Count.
                    if (current != null)
                    {
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User v = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User();
                        v = current.ToReqGetUserProperties();
                        baseObject.EachUserAcquisitionDetail.UserList.Add( v );
                    }
                }
            }

            return baseObject;
        }

        /// <summary>
        /// ダイレクトXMLクラスのオブジェクトを引数に渡してそのオブジェクトの内容を解析し、このクラスのプロパティに値を設定する
        /// 
        /// このクラスのプロパティの予約領域にobjectとして値を設定した場合はその値がそのまま設定される
        /// </summary>
        /// <param name="source">ダイレクトXMLクラスのインスタンス</param>
        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties source)
        {
            if(null == source)
            {
                throw new SDKLibraryArgumentNullException("source");
            }
            if (source.GetDetailType != null)
            {
                // Only "1" and "2" are recognised; any other string leaves the current detail type
                // unchanged.
                switch (source.GetDetailType)
                {
                    case "1":
                        m_GetDetailType = GetDetailType.EachUser;
                        break;
                    case "2":
                        m_GetDetailType = GetDetailType.EachAttribute;
                        break;
                    default:
                        break;
                }
            }
            // Both the detail element and its list must be present, and the user array non-null,
            // before the current list is replaced.
            if(source.EachUserAcquisitionDetail != null && source.EachUserAcquisitionDetail.UserList != null)
            {
                if (source.EachUserAcquisitionDetail.UserList.User != null)
                {
                    if (m_UserList == null)
                    {
                        m_UserList = new UserCollection();
                    }
                    m_UserList.Clear();

                    for (int i = 0; i < source.EachUserAcquisitionDetail.UserList.User.Length; i++)
                    {
                        User a = new User();
                        a.Parse(source.EachUserAcquisitionDetail.UserList.User[i]);
                        m_UserList.Add(a);
                    }
                }
            }
        }

        /// <summary>
        /// 各ユーザー個別取得 [M]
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
        /// 取得レベル要求 [O]
        /// 
        /// [Generated] data/Pattern_ClientRequestにOnDemandPath="子エレメント"と記入すれば、ここにはReqGetUserPropertiesNS.GetDetailTypeクラスのunknownプロパティの情報が入る。
        /// </summary>
        public GetDetailType GetDetailType
        {
            get
            {
                return m_GetDetailType;
            }
            set
            {
                m_GetDetailType = value;
            }
        }
        /// <summary>
        /// Request定義のソースとなったダイレクトXMLオブジェクト
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties BaseObject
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
