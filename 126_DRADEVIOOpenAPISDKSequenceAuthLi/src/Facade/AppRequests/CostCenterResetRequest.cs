/*
 * Builds and sends the CC-Reset request, which carries an application registration (ID and No) and
 * a cost center (ID and name). Send gets a browser client for the address, applies ClientProtocol
 * and passes this object to the client's CostCenterReset, which can read the structure from
 * ToReqResetCostCenter. Parse fills the same four fields from a received structure and stores that
 * structure as BaseObject. A device NACK becomes a false result with NackError kept on the object,
 * while other failures are thrown.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqResetCostCenterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// CC-Reset実行のリクエストのクラス
    /// </summary>
    public class CostCenterResetRequest : AuthAppRequest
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
        /// CCID
        /// </summary>
        private string m_CostCenterID;

        /// <summary>
        /// CC名称
        /// </summary>
        private string m_CostCenterName;

        /// <summary>
        /// 元オブジェクト
        /// </summary>
        private ReqResetCostCenter m_BaseObject;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CostCenterResetRequest()
        {
            // member
            this.m_MessageName = "AppReqExtResetCostCenter";
            // All four fields default to empty strings, so an unset field is sent as empty text
            // rather than left out.
            this.m_ApplicationID = string.Empty;
            this.m_ApplicationNo = string.Empty;
            this.m_CostCenterID = string.Empty;
            this.m_CostCenterName = string.Empty;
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
            // Resetting the NACK state first ties NackError and HasNackError to this call only.
            this.m_HasNackError = false;

            //Application Type に合わせてクラスを選択
            switch (ClientProtocol.FunctionVersion.ApplicationType)
            {
                // Only the browser application type can send this request. FWED40 reaches the
                // default branch and throws SDKLibraryInvalidOperationException.
                case ApplicationType.FWED40_Browser:
                    client = AuthBrowserClientManager.GetAuthBrowserClient(address);
                    break;
                default:
                    throw new SDKLibraryInvalidOperationException("ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + ClientProtocol.FunctionVersion.ApplicationType);
            }

            // プロトコル設定
            client.SetClientProtocol(this.ClientProtocol);
            // A caught NACK ends the call with false, and the NACK exception is kept on the object
            // rather than rethrown.
            try
            {
                //リクエスト送受信
                client.CostCenterReset(this);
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
        /// ReqResetCostCenter構造体変換メソッド
        /// </summary>
        /// <returns>ReqResetCostCenter構造体</returns>
        public ReqResetCostCenter ToReqResetCostCenter()
        {
            // 要求情報
            ReqResetCostCenter request = new ReqResetCostCenter();

            //アプリケーション情報
            request.ApplicationRegistration = new IF.ReqResetCostCenterNS.ApplicationRegistration();
            // Both the registration block and the cost center block are always created, even when
            // every value is empty.
            request.ApplicationRegistration.ID = this.m_ApplicationID;
            request.ApplicationRegistration.No = this.m_ApplicationNo;

            //CC情報
            request.CostCenter = new CostCenter();
            request.CostCenter.CostCenterID = this.m_CostCenterID;
            request.CostCenter.CostCenterName = this.m_CostCenterName;
            // 戻り値作成
            return request;
        }

        /// <summary>
        /// ReqResetCostCenter構造体変換メソッド
        /// </summary>
        /// <param name="source">ReqResetCostCenter構造体</param>
        public virtual void Parse(ReqResetCostCenter source)
        {
            // NULL CHECK
            if (source == null) { throw new ArgumentNullException("source"); }

            // オブジェクト保存
            this.m_BaseObject = source;

            // アプリケーション情報
            if (source.ApplicationRegistration != null)
            {
                // Each block is copied only when it is present, and then both of its values are
                // taken even if null. A missing block leaves the matching fields untouched. For
                // example, a source that has only CostCenter keeps the previous ApplicationID and
                // ApplicationNo.
                this.m_ApplicationID = source.ApplicationRegistration.ID;
                this.m_ApplicationNo = source.ApplicationRegistration.No;
            }

            //CC情報
            if (source.CostCenter != null)
            {
                // The same rule applies to the cost center block: CostCenterID and CostCenterName
                // are replaced together or not at all.
                this.m_CostCenterID = source.CostCenter.CostCenterID;
                this.m_CostCenterName = source.CostCenter.CostCenterName;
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
        /// CCIDプロパティ
        /// </summary>
        public string CostCenterID
        {
            get { return m_CostCenterID; }
            set { m_CostCenterID = value; }
        }

        /// <summary>
        /// CC名称プロパティ
        /// </summary>
        public string CostCenterName
        {
            get { return m_CostCenterName; }
            set { m_CostCenterName = value; }
        }

        /// <summary>
        /// 元オブジェクトプロパティ
        /// </summary>
        public ReqResetCostCenter BaseObject
        {
            // ToReqResetCostCenter does not read BaseObject; it builds the request only from the
            // four fields.
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }

    }
}
