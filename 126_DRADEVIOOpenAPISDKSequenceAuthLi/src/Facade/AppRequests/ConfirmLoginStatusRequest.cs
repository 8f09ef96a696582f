/*
 * Asks a device for login status. The base class supplies the confirm type and the sending. This
 * subclass adds the application number, which goes out as the ApplicationRegistration.No string of
 * the request and is read back as an int in Parse.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// ログイン状態確認のリクエストのクラス
    /// </summary>
    public class ConfirmLoginStatusRequest : ConfirmStatusRequest
    {
        #region private member
        private int m_ApplicationNo;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfirmLoginStatusRequest(int applicationNo)
            : base(ConfirmType.LoginStatus)
        {
            this.m_ApplicationNo = applicationNo;
        }

        public override ReqConfirm ToReqConfirm()
        {
            // 親クラスの変換メソッドを呼び出し
            ReqConfirm request = base.ToReqConfirm();

            // アプリケーション情報
            request.ApplicationRegistration = new ApplicationRegistration();
            // The number goes out as its decimal text, for example 12 becomes "12"; no
            // registration ID is set.
            request.ApplicationRegistration.No = m_ApplicationNo.ToString();

            // 戻り値作成
            return request;
        }

        /// <summary>
        /// The base Parse is not called, so BaseObject and the confirm type are left as they were.
        /// </summary>
        public override void Parse(ReqConfirm source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // アプリケーション情報
            if (source.ApplicationRegistration != null)
            {
                // A null or non-numeric No makes Int32.Parse throw, so a malformed registration
                // stops Parse here.
                this.m_ApplicationNo = Int32.Parse(source.ApplicationRegistration.No);
            }
        }

        /// <summary>
        /// アプリケーションNOプロパティ
        /// </summary>
        public int ApplicationNo
        {
            get { return m_ApplicationNo; }
            set { m_ApplicationNo = value; }
        }

    }
}
