/*
 * Builds and sends the request that clears a user's stored properties on a device, and chooses how
 * the user's Box and cached data are handled. The target can be one UserID, a UserCollection, or
 * both, together with a DeleteBoxType, a DeleteCacheType and a NotifyProcessResultInfo. The two
 * Send overloads differ only in whether an admin password is passed on to the client's
 * DeleteUserBox. The client can get the wire structure from ToReqClearUserProperties, which
 * includes each part only when it holds a usable value. A device NACK is caught, stored on the
 * object and reported as false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// ユーザBOX削除のリクエストの引数
    /// </summary>
    public class DeleteUserBoxRequest : AuthAppRequest
    {
        #region private member

        /// <summary>
        /// ユーザID
        /// </summary>
        private string m_UserID;

        /// <summary>
        /// ユーザ情報リスト
        /// </summary>
        private UserCollection m_UserList;

        /// <summary>
        /// ユーザBOX削除方法
        /// </summary>
        private DeleteBoxType m_DeleteType;

        /// <summary>
        /// ユーザキャッシュ処理方法
        /// </summary>
        private DeleteCacheType m_DeleteCacheType;

        /// <summary>
        /// 機器がCR(Control Register)復帰時の通知情報
        /// </summary>
        private NotifyProcessResultInfo m_NotifyProcessResultInfo;

        /// <summary>
        /// 元オブジェクト
        /// </summary>
        private ReqClearUserProperties m_BaseObject;
        #endregion

        #region constructor

        /// <summary>
        /// DeleteUserBoxRequest Constructor
        /// </summary>
        public DeleteUserBoxRequest()
        {
            //member
            this.m_MessageName = "AppReqExtClearUserProperties";
            // The defaults are no user and no list, Box handling that follows the device setting,
            // and cache deletion. A notification object is also created, so that part is included
            // unless it is set to null.
            this.m_UserID = string.Empty;
            this.m_UserList = null;
            this.m_DeleteType = DeleteBoxType.FollowDeviceSetting;
            this.m_DeleteCacheType = DeleteCacheType.Delete;
            this.m_NotifyProcessResultInfo = new NotifyProcessResultInfo();
        }

        #endregion
        #region 機能

        /// <summary>
        /// リクエストを送信する。
        /// </summary>
        /// <param name="address">送信先のIPアドレス</param>
        /// <returns>結果</returns>
        /// <exception cref="LibrarySystemException">リクエストの送受信に失敗しました</exception>
        public bool Send(string address)
        {
            // 一時オブジェクト
            AuthClientBase client = null;

            // プロパティ初期化
            this.m_NackError = null;
            // Clearing the NACK state first means the flags after Send describe only this call.
            this.m_HasNackError = false;

            //Application Type に合わせてクラスを選択
            switch (ClientProtocol.FunctionVersion.ApplicationType)
            {
                // Both FWED40 and the browser type are supported; any other type throws before a
                // client is fetched.
                case ApplicationType.FWED40:
                    client = AuthClientManager.GetAuthClient(address);
                    break;
                case ApplicationType.FWED40_Browser:
                    client = AuthBrowserClientManager.GetAuthBrowserClient(address);
                    break;
                default:
                    throw new SDKLibraryInvalidOperationException("ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + ClientProtocol.FunctionVersion.ApplicationType);
            }

            // プロトコル設定
            client.SetClientProtocol(this.ClientProtocol);
            // Only SDKLibraryNackException is turned into false; other exceptions from
            // DeleteUserBox pass to the caller.
            try
            {
                //リクエスト送受信
                client.DeleteUserBox(this);
            }
            catch (SDKLibraryNackException nak)
            {
                m_NackError = nak;
                m_HasNackError = true;
                return false;
            }

            //成功応答の場合
            return true;
        }

        /// <summary>
        /// リクエストを送信する。
        /// </summary>
        /// <param name="address">送信先のIPアドレス</param>
        /// <param name="adminPassword">管理者パスワード</param>
        /// <returns>結果</returns>
        /// <exception cref="LibrarySystemException">リクエストの送受信に失敗しました</exception>
        public bool Send(string address, string adminPassword)
        {
            // 一時オブジェクト
            AuthClientBase client = null;

            // プロパティ初期化
            this.m_NackError = null;
            // The preparation is the same as in the one-argument Send; the password is used only
            // in the client call below.
            this.m_HasNackError = false;

            //Application Type に合わせてクラスを選択
            switch (ClientProtocol.FunctionVersion.ApplicationType)
            {
                case ApplicationType.FWED40:
                    client = AuthClientManager.GetAuthClient(address);
                    break;
                case ApplicationType.FWED40_Browser:
                    client = AuthBrowserClientManager.GetAuthBrowserClient(address);
                    break;
                default:
                    throw new SDKLibraryInvalidOperationException("ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + ClientProtocol.FunctionVersion.ApplicationType);
            }

            // プロトコル設定
            client.SetClientProtocol(this.ClientProtocol);
            // The admin password is handed to the client unchanged together with this request, and
            // a NACK is handled the same way as in the other overload.
            try
            {
                //リクエスト送受信
                client.DeleteUserBox(this, adminPassword);
            }
            catch (SDKLibraryNackException nak)
            {
                m_NackError = nak;
                m_HasNackError = true;
                return false;
            }

            //成功応答の場合
            return true;
        }

        /// <summary>
        /// ReqClearUserProperties構造体変換メソッド
        /// </summary>
        /// <returns>ReqClearUserProperties構造体</returns>
        public ReqClearUserProperties ToReqClearUserProperties()
        {
            // 要求情報
            ReqClearUserProperties request = new ReqClearUserProperties();

            // ユーザ情報(単体)
            if (!string.IsNullOrEmpty(this.m_UserID))
            {
                // A single User element is sent only for a non-empty UserID; null or "" leaves
                // User unset.
                request.User = new IF.ReqClearUserPropertiesNS.User();
                request.User.ID = this.m_UserID;
            }

            // ユーザ情報(リスト)
            if (this.m_UserList != null)
            {
                // An empty but non-null collection still produces an empty UserList element, while
                // a null collection leaves it out.
                request.UserList = new IF.ReqClearUserPropertiesNS.UserList();
                foreach (User user in this.m_UserList)
                {
                    // Null entries are skipped, so a list of three users with one null yields two
                    // elements.
                    if (user != null)
                    {
                        IF.ReqClearUserPropertiesNS.User req = new IF.ReqClearUserPropertiesNS.User();
                        // Each User builds its own wire element through its
                        // ToReqClearUserProperties method.
                        req = user.ToReqClearUserProperties();
                        request.UserList.Add(req);
                    }
                }
            }

            // 全属性情報削除
            request.ClearAllProperties = "2";

            // Box情報削除方法
            if (Enum.IsDefined(typeof(DeleteBoxType), m_DeleteType) && m_DeleteType != DeleteBoxType.Undefined)
            {
                // BoxProcessing is added only when DeleteType is a defined member other than
                // Undefined. Undefined, or a value cast from an out-of-range integer, leaves it
                // out. When it is added, the type goes out as its integer text.
                request.BoxProcessing = new BoxProcessing();
                request.BoxProcessing.Type = ((int)m_DeleteType).ToString();
            }

            // キャッシュ情報処理指定
            if (Enum.IsDefined(typeof(DeleteCacheType), m_DeleteCacheType) && m_DeleteCacheType != DeleteCacheType.Undefined)
            {
                // The cache part follows the same rule as the Box part, using DeleteCacheType.
                request.CacheProcessing = new CacheProcessing();
                request.CacheProcessing.Type = ((int)m_DeleteCacheType).ToString();
            }

            // 処理通知情報
            if (m_NotifyProcessResultInfo != null)
            {
                // Setting NotifyProcessResultInfo to null leaves out
                // ProcessResultNotifyInformation; otherwise the object supplies its own converted
                // form.
                request.ProcessResultNotifyInformation = m_NotifyProcessResultInfo.ToProcessResultNotifyInformation();
            }

            // 戻り値作成
            return request;
        }

        #endregion
        #region プロパティ
        /// <summary>
        /// ユーザIDプロパティ
        /// </summary>
        public string UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        /// <summary>
        /// Box削除処理指定プロパティ
        /// </summary>
        public DeleteBoxType DeleteType
        {
            get { return m_DeleteType; }
            set { m_DeleteType = value; }
        }

        /// <summary>
        /// ユーザキャッシュ情報削除指定プロパティ
        /// </summary>
        public DeleteCacheType DeleteCacheType
        {
            get { return m_DeleteCacheType; }
            set { m_DeleteCacheType = value; }
        }

        /// <summary>
        /// 機器がCR(Control Register)復帰時の通知情報プロパティ
        /// </summary>
        public NotifyProcessResultInfo NotifyProcessResultInfo
        {
            get { return m_NotifyProcessResultInfo; }
            set { m_NotifyProcessResultInfo = value; }
        }

        /// <summary>
        /// ユーザ情報リストプロパティ
        /// </summary>
        public UserCollection UserList
        {
            get { return m_UserList; }
            set { m_UserList = value; }
        }

        /// <summary>
        /// 元オブジェクトプロパティ
        ///  </summary>
        public ReqClearUserProperties BaseObject
        {
            // This class fills BaseObject only through this setter, and ToReqClearUserProperties
            // builds from the fields without reading it.
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }
        #endregion

    }
}
