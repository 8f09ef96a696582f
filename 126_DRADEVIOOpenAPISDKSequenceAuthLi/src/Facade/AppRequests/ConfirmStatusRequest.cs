/*
 * Serves as the shared base for status-confirmation requests. They all go out under one message
 * name and differ only in the ConfirmType that a subclass passes to the internal constructor. Send
 * chooses a plain or browser client from the application type in ClientProtocol, applies the
 * protocol settings and calls ConfirmStatus with this object. ToReqConfirm and Parse translate
 * between the object and the ReqConfirm structure, and subclasses can extend both. A NACK is
 * stored in the inherited NACK state and turned into a false result.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// 状態確認のリクエストのクラス
    /// </summary>
    public abstract class ConfirmStatusRequest : AuthAppRequest
    {
        #region private member
        /// <summary>
        /// 確認対象
        /// </summary>
        private ConfirmType m_ConfirmType;

        /// <summary>
        /// 元オブジェクト
        /// </summary>
        private ReqConfirm m_BaseObject;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="confirmType">確認対象</param>
        internal ConfirmStatusRequest(ConfirmType confirmType)
        {
            // private member
            this.m_MessageName = "AppReqExtConfirm";
            // The confirm type is fixed here by the subclass, and ToReqConfirm writes it into
            // Item.
            this.m_ConfirmType = confirmType;
        }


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
            // Clearing the NACK state before each send keeps an earlier refusal from being
            // reported for this call.
            this.m_HasNackError = false;

            //Application Type に合わせてクラスを選択
            switch (ClientProtocol.FunctionVersion.ApplicationType)
            {
                // Unlike the CC-Reset requests, both FWED40 and the browser type are accepted
                // here. Any other value throws before a client is obtained.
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
            // A NACK returns false with NackError set; other exceptions from ConfirmStatus
            // propagate unchanged.
            try
            {
                //リクエスト送受信
                client.ConfirmStatus(this);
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
        /// ReqConfirm構造体変換メソッド
        /// </summary>
        /// <returns>ReqConfirm構造体</returns>
        public virtual ReqConfirm ToReqConfirm()
        {
            // 要求情報
            ReqConfirm request = new ReqConfirm();

            // 確認対象
            request.Item = ((int)this.m_ConfirmType).ToString();

            // 戻り値作成
            return request;
        }

        /// <summary>
        /// ReqConfirm構造体変換メソッド
        /// </summary>
        /// <param name="source">ReqConfirm構造体</param>
        public virtual void Parse(ReqConfirm source)
        {
            // NULL CHECK
            if (source == null) { throw new ArgumentNullException("source"); }

            // オブジェクト保存
            this.m_BaseObject = source;

            // 確認対象
            if (source.Item != null)
            {
                // Item is expected to hold the enum's integer as text, the reverse of
                // ToReqConfirm. For example, a member with value 2 is written as "2" and read back
                // as 2. The cast accepts any integer, and non-numeric text makes int.Parse throw.
                this.m_ConfirmType = (ConfirmType)int.Parse(source.Item);
            }
        }

        /// <summary>
        /// 元オブジェクトプロパティ
        /// </summary>
        public ReqConfirm BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }

    }
}
