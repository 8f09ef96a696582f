/*
 * Holds the request that reads users' Box and cache attribute data from a device, and the result
 * type it produces. GetUserAttributeRequest carries which kinds of data to ask for. Its Send picks
 * a plain or browser client, applies ClientProtocol and returns whatever the client's
 * GetUserAttributes gives back, or null after a NACK. The request converts to the wire structure
 * with ToEachAttributeAcquisitionDetail and back with Parse. ToUserAttributesInfo turns a received
 * response into a UserAttributeAcquisitionInfo, whose Parse fills the Box and cache user lists.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// ポストボックス情報取得のレスポンス
    /// </summary>
    public class UserAttributeAcquisitionInfo
    {
        #region member
        /// <summary>
        /// 取得種別
        /// </summary>
        private GetDetailType m_GetDetailType;
        /// <summary>
        /// Box情報
        /// </summary>
        private UserCollection m_BoxUserList;
        /// <summary>
        /// Cache情報
        /// </summary>
        private UserCollection m_CacheUserList;
        #endregion

        #region constructor
        /// <summary>
        /// UserAttributeAcquisitionInfo Constructor
        /// </summary>
        public UserAttributeAcquisitionInfo()
        {
            // Both lists start empty, not null, so a response that lacks a list still leaves an
            // empty collection to read.
            m_GetDetailType = GetDetailType.EachAttribute;
            m_BoxUserList = new UserCollection();
            m_CacheUserList = new UserCollection();
        }
        #endregion

        /// <summary>
        /// ResGetUserProperties を UserAttributeAcquisitionInfoに変換処理
        /// </summary>
        /// <param name="source">ResGetUserProperties  </param>
        public void Parse(IF.ResGetUserPropertiesNS.ResGetUserProperties source)
        {
            // 入力チェック
            if (source == null)
            {
                // This Parse throws the SDK's own argument exception for null.
                // ToUserAttributesInfo checks for null first and throws ArgumentNullException
                // before this point is reached.
                throw new SDKLibraryArgumentNullException("source");
            }
            if (source.GetDetailType != null)
            {
                // The detail type arrives as integer text and is cast without a range check. Any
                // number is accepted, while non-numeric text makes int.Parse throw.
                this.m_GetDetailType = (GetDetailType)(int.Parse(source.GetDetailType));
            }

            if (source.EachAttributeAcquisitionDetail != null)
            {
                if ((source.EachAttributeAcquisitionDetail.BoxUserList != null)
                    && (source.EachAttributeAcquisitionDetail.BoxUserList.ID != null))
                {
                    // The list is recreated if the setter left it null, then cleared, so a
                    // repeated Parse replaces the entries rather than appending to them.
                    if (m_BoxUserList == null)
                    {
                        m_BoxUserList = new UserCollection();
                    }
                    m_BoxUserList.Clear();

                    // Each ID entry becomes one User through User.Parse, in source order; for
                    // example, three entries give a Box list of three users.
                    for (int loop = 0; loop < source.EachAttributeAcquisitionDetail.BoxUserList.ID.Length; loop++)
                    {
                        User workInfo = new User();
                        workInfo.Parse(source.EachAttributeAcquisitionDetail.BoxUserList.ID[loop]);
                        m_BoxUserList.Add(workInfo);
                    }
                }
                // The cache list follows the same rule. A missing CacheUserList or ID array leaves
                // whatever the cache list held before.
                if ((source.EachAttributeAcquisitionDetail.CacheUserList != null)
                    && (source.EachAttributeAcquisitionDetail.CacheUserList.ID != null))
                {
                    if (m_CacheUserList == null)
                    {
                        m_CacheUserList = new UserCollection();
                    }
                    m_CacheUserList.Clear();

                    for (int loop = 0; loop < source.EachAttributeAcquisitionDetail.CacheUserList.ID.Length; loop++)
                    {
                        User workInfo = new User();
                        workInfo.Parse(source.EachAttributeAcquisitionDetail.CacheUserList.ID[loop]);
                        m_CacheUserList.Add(workInfo);
                    }
                }
            }
        }
        #region プロパティ
        /// <summary>
        /// 取得種別プロパティ
        /// </summary>
        public GetDetailType GetDetailType
        {
            get { return m_GetDetailType; }
            set { m_GetDetailType = value; }
        }
        /// <summary>
        /// Box情報プロパティ
        /// </summary>
        public UserCollection BoxInformation
        {
            get { return m_BoxUserList; }
            // Setting this to null is tolerated, because the next Parse that sees a Box list
            // recreates the collection.
            set { m_BoxUserList = value; }
        }
        /// <summary>
        /// Cache情報プロパティ
        /// </summary>
        public UserCollection CacheInformation
        {
            get { return m_CacheUserList; }
            set { m_CacheUserList = value; }
        }
        #endregion
    }
    /// <summary>
    /// ポストボックス情報取得のリクエスト
    /// </summary>
    public class GetUserAttributeRequest : AuthAppRequest
    {
        #region member
        /// <summary>
        /// 条件種別
        /// </summary>
        private GetDetailType m_GetDetailType;
        /// <summary>
        /// Box情報
        /// </summary>
        private bool m_BoxInformation;
        /// <summary>
        /// Cache情報
        /// </summary>
        private bool m_CacheInformation;
        /// <summary>
        /// 元オブジェクト
        /// </summary>
        private ReqGetUserProperties m_BaseObject;
        #endregion

        #region constructor
        /// <summary>
        /// GetUserAttributeRequest Constructor
        /// </summary>
        public GetUserAttributeRequest()
        {
            //class
            this.m_MessageName = "AppReqExtGetUserProperties";
            //member
            m_GetDetailType = GetDetailType.EachAttribute;
            // Both kinds of data are asked for by default.
            m_BoxInformation = true;
            m_CacheInformation = true;
        }
        #endregion

        #region 機能
        /// <summary>
        /// リクエストを送信する。
        /// </summary>
        /// <param name="address">送信先のIPアドレス</param>
        /// <param name="adminPassword">管理者パスワード</param>
        /// <returns>結果</returns>
        /// <exception cref="LibrarySystemException">リクエストの送受信に失敗しました</exception>
        public UserAttributeAcquisitionInfo Send(string address, string adminPassword)
        {
            // 一時オブジェクト
            AuthClientBase client = null;

            //プロパティ初期化
            m_NackError = null;
            // The NACK state is reset so that its value after Send refers to this call.
            m_HasNackError = false;

            //Application Type に合わせてクラスを選択
            switch (ClientProtocol.FunctionVersion.ApplicationType)
            {
                // Both FWED40 and the browser type are served; any other type throws before the
                // request is sent.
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
            // The client's result is returned directly. A NACK is stored and signalled by a null
            // return, while other exceptions reach the caller.
            try
            {
                //リクエスト送受信
                return client.GetUserAttributes(this, adminPassword);
            }
            catch (SDKLibraryNackException nak)
            {
                m_NackError = nak;
                m_HasNackError = true;
                return null;
            }
        }

        /// <summary>
        /// ResGetUserProperties構造体変換メソッド
        /// </summary>
        /// <param name="source">ResGetUserProperties構造体</param>
        /// <returns>UserAttributesInfo</returns>
        public UserAttributeAcquisitionInfo ToUserAttributesInfo(IF.ResGetUserPropertiesNS.ResGetUserProperties source)
        {
            // 入力チェック
            if (source == null) { throw new ArgumentNullException("source"); }

            // A fresh result object is used each time, so nothing from an earlier response carries
            // over.
            UserAttributeAcquisitionInfo target = new UserAttributeAcquisitionInfo();
            // A non-numeric detail type in the response makes this Parse throw, so a malformed
            // response surfaces here as an exception.
            target.Parse(source);
            return target;
        }

        /// <summary>
        ///ReqGetUserProperties構造体
        /// </summary>
        /// <returns>ReqGetUserProperties構造体</returns>
        public ReqGetUserProperties ToEachAttributeAcquisitionDetail()
        {
            // 要求情報
            IF.ReqGetUserPropertiesNS.ReqGetUserProperties request = new IF.ReqGetUserPropertiesNS.ReqGetUserProperties();
            // The detail type is always sent as EachAttribute, whatever GetDetailType holds; only
            // the two flags come from the fields.
            request.GetDetailType = ((int)GetDetailType.EachAttribute).ToString();
            // 属性毎有無情報
            request.EachAttributeAcquisitionDetail = new IF.ReqGetUserPropertiesNS.EachAttributeAcquisitionDetail();
            // OAPConvert.OFFON converts each bool flag for the wire structure, and Parse calls it
            // in the opposite direction to read the flags back.
            request.EachAttributeAcquisitionDetail.BoxInformation = OAPConvert.OFFON(m_BoxInformation);
            request.EachAttributeAcquisitionDetail.CacheInformation = OAPConvert.OFFON(m_CacheInformation);

            // 戻り値作成
            return request;
        }

        /// <summary>
        /// ReqGetUserProperties構造体変換メソッド
        /// </summary>
        /// <param name="source">ReqGetUserProperties構造体</param>
        public void Parse(IF.ReqGetUserPropertiesNS.ReqGetUserProperties source)
        {
            // NULL CHECK
            if (source == null) { throw new SDKLibraryArgumentNullException("source"); }

            // 条件種別
            if (source.GetDetailType != null)
            {
                // Only "1" and "2" are recognised; any other text leaves the current detail type
                // unchanged. This Parse also does not store source in BaseObject.
                switch (source.GetDetailType)
                {
                    case "1":
                        this.m_GetDetailType = GetDetailType.EachUser;
                        break;

                    case "2":
                        this.m_GetDetailType = GetDetailType.EachAttribute;
                        break;
                }
            }

            //属性毎有無
            if ((source.EachAttributeAcquisitionDetail != null) && (source.EachAttributeAcquisitionDetail.BoxInformation != null))
            {
                // Each flag is read only when present. A source with just BoxInformation keeps the
                // earlier CacheInformation, which is true after construction.
                this.m_BoxInformation = OAPConvert.OFFON(source.EachAttributeAcquisitionDetail.BoxInformation);
            }
            if ((source.EachAttributeAcquisitionDetail != null) && (source.EachAttributeAcquisitionDetail.CacheInformation != null))
            {
                this.m_CacheInformation = OAPConvert.OFFON(source.EachAttributeAcquisitionDetail.CacheInformation);
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// 条件種別プロパティ
        /// </summary>
        public GetDetailType GetDetailType
        {
            get { return m_GetDetailType; }
            set { m_GetDetailType = value; }
        }
        /// <summary>
        /// Box情報プロパティ
        /// </summary>
        public bool BoxInformation
        {
            get { return m_BoxInformation; }
            set { m_BoxInformation = value; }
        }
        /// <summary>
        /// Cache情報プロパティ
        /// </summary>
        public bool CacheInformation
        {
            get { return m_CacheInformation; }
            set { m_CacheInformation = value; }
        }
        /// <summary>
        /// 元オブジェクトプロパティ
        /// </summary>
        public ReqGetUserProperties BaseObject
        {
            // ToEachAttributeAcquisitionDetail does not read BaseObject, and it changes only
            // through this setter.
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }
        #endregion
    }
}
