/*
 * Models the device's counter-ticket request. Parse reads the device ID, node, user ID, cost
 * center ID and requested total charge from a ReqGetCounterTicket, and ToReqGetCounterTicket
 * rebuilds a new message from those values. The constructor names the message and parses
 * immediately, and BaseObject keeps the received message untouched.
 */
using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金情報更新要求処理
    /// </summary>
    public class CreditRequest : AuthDevRequest
    {
        /// <summary>
        /// ユーザーID
        /// </summary>
        private string m_UserID;

        /// <summary>
        /// コストセンターID
        /// </summary>
        private string m_CostCenterID;

        /// <summary>
        /// チャージ合計額
        /// </summary>
        private decimal m_Charge;

        /// <summary>
        /// ベースクラス
        /// </summary>
        private ReqGetCounterTicket m_BaseObject;

        /// <summary>
        /// CreditRequest　クラス
        /// </summary>
        /// <param name="request"></param>
        public CreditRequest(ReqGetCounterTicket request)
        {
            // The message name is fixed per request type and is set before the virtual Parse runs.
            m_MessageName = "DevReqExtGetCounterTicket";
            // A null request throws ArgumentNullException from Parse, so the constructor never
            // yields an unparsed object.
            Parse(request);
        }

        /// <summary>
        /// 要求オブジェクトへの変換
        /// </summary>
        /// <returns></returns>
        public ReqGetCounterTicket ToReqGetCounterTicket()
        {
            // Anything in the received message that is not held in a field here is not carried
            // into the rebuilt message; BaseObject still has it.
            ReqGetCounterTicket result = new ReqGetCounterTicket();

            // 機器語彙
            result.DeviceInformation = new DeviceInformation();
            result.DeviceInformation.DeviceID = m_MacAddress;

            // アプリケーション語彙
            result.ApplicationRegistration = new ApplicationRegistration();
            result.ApplicationRegistration.Node = m_MfpNode;

            // ユーザ語彙
            result.User = new User();
            result.User.ID = m_UserID;

            // コストセンター
            result.CostCenterID = m_CostCenterID;

            // 要求チケット語彙コンテナ
            result.RequestAccountInfo = new RequestAccountInfo();

            // 会計制限語彙
            result.RequestAccountInfo.TotalAccount = new TotalAccount();

            // チャージ額
            result.RequestAccountInfo.TotalAccount.AccountLimit = m_Charge.ToString(CultureInfo.InvariantCulture);

            // The returned message always has every section filled. The charge is written in the
            // invariant culture, for example 1500.25 as "1500.25", or "0" if no charge was parsed.
            return result;
        }

        /// <summary>
        /// 要求オブジェクトの解析
        /// </summary>
        /// <param name="source"></param>
        public virtual void Parse(ReqGetCounterTicket source)
        {
            // Only the argument is required; missing sections leave their fields as they were.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Stored before any field is read, so the original message is available even when a
            // later decimal.Parse throws.
            m_BaseObject = source;

            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.User != null)
            {
                m_UserID = source.User.ID;
            }
            // The value is copied without a check, so it may be null.
            m_CostCenterID = source.CostCenterID;

            // 要求チケット語彙コンテナ
            if (source.RequestAccountInfo != null)
            {
                // チャージ額
                if (source.RequestAccountInfo.TotalAccount != null)
                {
                    // Parsed with the invariant culture, so "1500.25" gives 1500.25. A null or
                    // malformed AccountLimit throws after the other fields are already set.
                    m_Charge = decimal.Parse(source.RequestAccountInfo.TotalAccount.AccountLimit, CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// ユーザーID
        /// </summary>
        public string UserID
        {
            get { return m_UserID; }
        }

        /// <summary>
        /// コストセンターID
        /// </summary>
        public string CostCenterID
        {
            get { return m_CostCenterID; }
        }

        /// <summary>
        /// チャージ合計額
        /// </summary>
        public decimal Charge
        {
            get { return m_Charge; }
        }

        /// <summary>
        /// ベースクラス
        /// </summary>
        public ReqGetCounterTicket BaseObject
        {
            get { return m_BaseObject; }
        }
    }
}
