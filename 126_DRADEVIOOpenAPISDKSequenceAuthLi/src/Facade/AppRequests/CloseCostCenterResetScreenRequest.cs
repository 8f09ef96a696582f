/*
 * Builds and sends the request that closes the CC-Reset screen on a device. A caller sets
 * ApplicationID and ApplicationNo, then calls Send. Send gets a browser client for the address,
 * gives it the protocol settings and passes this object to the client's
 * CloseCostCenterResetScreen, which can read the wire structure through
 * ToReqCloseCostCenterResetScreen. Parse works the other way: it fills the fields from a received
 * structure and keeps that structure as BaseObject. A NACK from the device is not thrown to the
 * caller; it is kept in the inherited NackError state and reported as false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// CC-Reset画面終了のリクエストのクラス
    /// </summary>
    public class CloseCostCenterResetScreenRequest : AuthAppRequest
    {
        #region private member
        /// <summary>
        /// アプリケーション登録ID
        /// </summary>
        private string m_ApplicationID;

        /// <summary>
        /// アプリケーション登録NO
        /// </summary>
        private string m_ApplicationNo;

        /// <summary>
        /// 元オブジェクト
        /// </summary>
        private ReqCloseCostCenterResetScreen m_BaseObject;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CloseCostCenterResetScreenRequest()
        {
            // member
            this.m_MessageName = "AppReqExtCloseCostCenterResetScreen";
            // Both fields start as empty strings rather than null, so a request sent without
            // setting them carries an empty ID and No.
            this.m_ApplicationID = string.Empty;
            this.m_ApplicationNo = string.Empty;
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

            //プロパティ初期化
            this.m_NackError = null;
            // The NACK state is cleared first, so a refusal left over from an earlier Send on the
            // same object cannot be read as this call's result.
            this.m_HasNackError = false;

            //Application Type に合わせてクラスを選択
            switch (ClientProtocol.FunctionVersion.ApplicationType)
            {
                // Only the browser application type is served here. FWED40 and any other value
                // fall to the default branch and throw before anything is sent.
                case ApplicationType.FWED40_Browser:
                    client = AuthBrowserClientManager.GetAuthBrowserClient(address);
                    break;
                default:
                    throw new SDKLibraryInvalidOperationException("ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + ClientProtocol.FunctionVersion.ApplicationType);
            }

            // プロトコル設定
            client.SetClientProtocol(this.ClientProtocol);
            // Only SDKLibraryNackException is caught. Any other failure from the client reaches
            // the caller, with the NACK state still cleared.
            try
            {
                //リクエスト送受信
                client.CloseCostCenterResetScreen(this);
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
        /// ReqCloseCostCenterResetScreen構造体変換メソッド
        /// </summary>
        /// <returns>ReqCloseCostCenterResetScreen構造体</returns>
        public ReqCloseCostCenterResetScreen ToReqCloseCostCenterResetScreen()
        {
            // 要求情報
            ReqCloseCostCenterResetScreen request = new ReqCloseCostCenterResetScreen();

            //アプリケーション情報
            request.ApplicationRegistration = new IF.ReqCloseCostCenterResetScreenNS.ApplicationRegistration();
            // The values are copied as they are, so a null set through the properties ends up null
            // in the structure.
            request.ApplicationRegistration.ID = this.m_ApplicationID;
            request.ApplicationRegistration.No = this.m_ApplicationNo;

            // 戻り値作成
            return request;
        }

        /// <summary>
        /// ReqCloseCostCenterResetScreen構造体変換メソッド
        /// </summary>
        /// <param name="source">ReqCloseCostCenterResetScreen構造体</param>
        public virtual void Parse(ReqCloseCostCenterResetScreen source)
        {
            // NULL CHECK
            if (source == null) { throw new ArgumentNullException("source"); }

            // オブジェクト保存
            this.m_BaseObject = source;

            // アプリケーション情報
            if (source.ApplicationRegistration != null)
            {
                // Both values are copied even when null, replacing the empty-string defaults. When
                // ApplicationRegistration is missing, the fields keep what they already held.
                this.m_ApplicationID = source.ApplicationRegistration.ID;
                this.m_ApplicationNo = source.ApplicationRegistration.No;
            }
        }

        /// <summary>
        /// アプリケーション登録IDプロパティ
        /// </summary>
        public string ApplicationID
        {
            get { return m_ApplicationID; }
            set { m_ApplicationID = value; }
        }

        /// <summary>
        /// アプリケーション登録NOプロパティ
        /// </summary>
        public string ApplicationNo
        {
            get { return m_ApplicationNo; }
            set { m_ApplicationNo = value; }
        }

        /// <summary>
        /// 元オブジェクトプロパティ
        /// </summary>
        public ReqCloseCostCenterResetScreen BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }

    }
}
