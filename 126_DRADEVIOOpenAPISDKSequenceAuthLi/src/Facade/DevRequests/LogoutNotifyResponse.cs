/*
 * Holds the reply to a logout link request and carries only the result kept by the base response
 * class. ToResNotifyLogout wraps ToResult in a new message. Parse feeds a message's Result back
 * into the base Parse. Unlike the request classes, the constructor takes no message and BaseObject
 * can be set directly.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// ログアウト設定/解除連携応答クラス
    /// </summary>
    public class LogoutNotifyResponse
        : AuthDevResponse
    {
        #region メンバ変数

        // 基底オブジェクト
        private ResNotifyLogout m_BaseObject;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogoutNotifyResponse()
        {
            this.m_MessageName = "DevResExtNotifyLogout";
        }

        #region メソッド

        /// <summary>
        /// IF.ResNotifyLogoutのインスタンスを生成して返却
        /// </summary>
        /// <returns>生成したIF.ResNotifyLogoutインスタンス</returns>
        public ResNotifyLogout ToResNotifyLogout()
        {
            ResNotifyLogout ret = new ResNotifyLogout();
            ret.Result = ToResult();
            return ret;
        }

        public virtual void Parse(ResNotifyLogout source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Stored before the Result check. BaseObject therefore reflects the source even when
            // it has no Result, in which case the base state is left as it was.
            this.m_BaseObject = source;

            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 基底オブジェクトの取得/設定
        /// </summary>
        public ResNotifyLogout BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }
        #endregion
    }
}
