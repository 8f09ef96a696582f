/*
 * Represents a device's request to return charge and restriction counts, converting between the IF
 * ReqReturnCounterTicket and the SDK's user ID, cost-center ID and credit amounts. The constructor
 * sets the message name, creates the credit holder and parses the IF request;
 * ToReqReturnCounterTicket rebuilds a fresh IF object from the current fields. The device ID and
 * registration node are kept in the inherited m_MacAddress and m_MfpNode fields.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金／抑止追加返却リクエスト
    /// </summary>
    public class CreditReturnRequest : AuthDevRequest
    {
        // メンバ変数
        private string m_UserID;
        private string m_CostCenterID;
        private CreditReturnInfo m_Credit;
        private IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket m_BaseObject;


        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// IFの課金／抑止追加返却リクエストを設定
        /// </summary>
        public CreditReturnRequest(IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket request)
        {
            this.m_MessageName = "DevReqExtReturnCounterTicket";

            // Must be created before Parse runs, because Parse hands the IF counter ticket
            // straight to m_Credit.Parse.
            m_Credit = new CreditReturnInfo();

            this.Parse(request);
        }

        /// <summary>
        /// SDKの課金／抑止追加返却リクエストをIFの課金／抑止追加返却リクエストに変換
        /// </summary>
        /// <returns>IFの課金／抑止追加返却リクエスト</returns>
        public IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqReturnCounterTicket()
        {
            // Builds a new IF object instead of returning BaseObject, so values changed through
            // Credit after parsing are included; every block, User included, is created even when
            // its value is null.
            IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket request = new IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();

            request.DeviceInformation = new IF.ReqReturnCounterTicketNS.DeviceInformation();
            request.DeviceInformation.DeviceID = this.m_MacAddress;
            request.ApplicationRegistration = new IF.ReqReturnCounterTicketNS.ApplicationRegistration();
            request.ApplicationRegistration.Node = this.m_MfpNode;
            request.User = new IF.ReqReturnCounterTicketNS.User();
            request.User.ID = m_UserID;
            request.CostCenterID = m_CostCenterID;
            // The credit part comes from CreditReturnInfo.ToCounterTicket, which always fills both
            // counter sections.
            request.CounterTicket = m_Credit.ToCounterTicket();

            return request;
        }

        /// <summary>
        /// SDKの課金／抑止追加返却リクエストを設定
        /// IFの課金／抑止追加返却リクエストをSDKの課金／抑止追加返却リクエストへ変換後に設定
        /// </summary>
        /// <param name="source">IFの課金／抑止追加返却リクエスト</param>
        public virtual void Parse(IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket source)
        {
            if (source == null) { throw new ArgumentNullException("source"); }

            // Keeps the IF request as received so BaseObject can return it.
            m_BaseObject = source;
            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.User != null)
            {
                this.m_UserID = source.User.ID;
            }
            // Copied without a check, so a missing cost-center ID becomes null, while the other
            // fields keep their previous values when their section is missing.
            this.m_CostCenterID = source.CostCenterID;
            if (source.CounterTicket != null)
            {
                m_Credit.Parse(source.CounterTicket);
            }
        }

        #region プロパティ
        /// <summary>
        /// ユーザーID を 取得
        /// </summary>
        public string UserID
        {
            get { return m_UserID; }
        }

        /// <summary>
        /// コストセンターID を 取得
        /// </summary>
        public string CostCenterID
        {
            get { return m_CostCenterID; }
        }

        /// <summary>
        /// 課金／抑止追加返却情報 を 取得
        /// </summary>
        public CreditReturnInfo Credit
        {
            get { return m_Credit; }
        }

        /// <summary>
        /// IFの課金／抑止追加返却リクエスト を 取得
        /// </summary>
        public IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion
    }
}
