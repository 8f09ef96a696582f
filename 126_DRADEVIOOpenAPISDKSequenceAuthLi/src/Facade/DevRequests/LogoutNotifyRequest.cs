/*
 * Carries a logout set/release link request. The constructor names the message and calls Parse,
 * which copies the node, device ID, user ID and user name out of the raw message.
 * ToReqNotifyLogout rebuilds a new message from those fields. A null sub-element in the source
 * leaves the matching fields unchanged. ToReqNotifyLogout always creates every sub-element, so
 * missing parts come back as new objects holding null values.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ログアウト設定/解除連携通知要求クラス
    /// </summary>
    public class LogoutNotifyRequest
        : AuthDevRequest
    {
        #region メンバ変数

        // ユーザーID
        private string m_UserID;
        // ユーザー名
        private string m_UserName;

        // 基底オブジェクト
        private ReqNotifyLogout m_BaseObject;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="request">ログアウト設定/解除連携通知</param>
        /// <exception cref="System.ArgumentNullException">request に null が指定されています。</exception>
        public LogoutNotifyRequest(ReqNotifyLogout request)
        {
            this.m_MessageName = "DevReqExtNotifyLogout";
            // A null request makes Parse throw ArgumentNullException with the parameter name
            // "source".
            Parse(request);
        }

        #region メソッド

        /// <summary>
        /// IF.ReqNotifyLogoutのインスタンスを生成して返却
        /// </summary>
        /// <returns>生成したIF.ReqNotifyLogoutインスタンス</returns>
        public ReqNotifyLogout ToReqNotifyLogout()
        {
            ReqNotifyLogout ret = new ReqNotifyLogout();
            ret.DeviceInformation = new DeviceInformation();
            ret.DeviceInformation.DeviceID = this.m_MacAddress;
            ret.ApplicationRegistration = new ApplicationRegistration();
            ret.ApplicationRegistration.Node = this.m_MfpNode;
            ret.User = new User();
            ret.User.ID = m_UserID;
            ret.User.Name = m_UserName;
            return ret;
        }

        /// <summary>
        /// The method is virtual and called from the constructor. An override in a derived class
        /// therefore runs before that class's own constructor body.
        /// </summary>
        public virtual void Parse(ReqNotifyLogout source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Kept for BaseObject so callers can read elements this class does not copy into
            // fields.
            this.m_BaseObject = source;

            // MFPノード名
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }

            // デバイス情報
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }

            // ユーザー情報
            if (source.User != null)
            {
                m_UserID = source.User.ID;
                m_UserName = source.User.Name;
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// ユーザーIDの取得
        /// </summary>
        public string UserID
        {
            get { return m_UserID; }
        }

        /// <summary>
        /// ユーザー名の取得
        /// </summary>
        public string UserName
        {
            get { return m_UserName; }
        }
        /// <summary>
        /// 基底オブジェクトの取得
        /// </summary>
        public ReqNotifyLogout BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion
    }
}
