/*
 * Wraps a counter ticket request. The constructor parses a ReqGetCounterTicket into user, cost
 * center, device and node fields and a CounterRequestInfo, and ToReqGetCounterTicket rebuilds a
 * new message from them. The limit section is owned by this object from construction and is filled
 * in place by Parse, so it is never null.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;
using User = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.User;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金管理API(SequenceLib)カウンタ情報チケット取得リクエストクラスです。
    /// </summary>
    public class CounterTicketRequest : AuthDevRequest
    {
        private string m_UserID = null;
        private string m_CostCenterID = null;
        private CounterRequestInfo m_Counter = null;
        private ReqGetCounterTicket m_BaseObject = null;

        /// <summary>
        /// メソッド呼び出しに固有の情報からカウンタ情報チケット取得リクエストオブジェクトを生成します。
        /// </summary>
        /// <param name="request">メソッド呼び出しに固有の情報</param>
        public CounterTicketRequest(ReqGetCounterTicket request)
            : base()
        {
            m_MessageName = "DevReqExtGetCounterTicket";
            // Must be created before Parse, which calls m_Counter.Parse and would otherwise throw
            // NullReferenceException. It also guarantees that ToReqGetCounterTicket has a section
            // to write.
            m_Counter = new CounterRequestInfo();

            this.Parse(request);
        }

        /// <summary>
        /// カウンタ情報チケット取得リクエストをメソッド呼び出しに固有の情報に変換します。
        /// </summary>
        /// <returns>メソッド呼び出しに固有の情報</returns>
        public ReqGetCounterTicket ToReqGetCounterTicket()
        {
            ReqGetCounterTicket req = new ReqGetCounterTicket();

            // Device, registration and user sections are always created, even when the parsed IDs
            // were null.
            req.DeviceInformation = new DeviceInformation();
            req.DeviceInformation.DeviceID = m_MacAddress;

            req.ApplicationRegistration = new ApplicationRegistration();
            req.ApplicationRegistration.Node = m_MfpNode;

            req.User = new User();
            req.User.ID = m_UserID;

            req.CostCenterID = m_CostCenterID;

            // If the parsed request had no counter section, this sends the default limits: flag
            // off and "0" for each count.
            req.ReqestCounterInfo = m_Counter.ToReqestCounterInfo();

            return req;
        }

        /// <summary>
        /// カウンタ情報チケット取得リクエストにメソッド呼び出しに固有の情報を設定します。
        /// </summary>
        /// <param name="source">メソッド呼び出しに固有の情報</param>
        public virtual void Parse(ReqGetCounterTicket source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // Kept by reference and returned as-is by BaseObject.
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
            // Assigned without a check, so a missing cost center clears an earlier value.
            m_CostCenterID = source.CostCenterID;
            if (source.ReqestCounterInfo != null)
            {
                // Fills the existing object instead of replacing it, so parts absent from this
                // section keep values from an earlier Parse.
                m_Counter.Parse(source.ReqestCounterInfo);
            }
        }

        /// <summary>
        /// ユーザーIDを取得します。
        /// </summary>
        public string UserID
        {
            get
            {
                return m_UserID;
            }
        }

        /// <summary>
        /// 部門IDを取得します。
        /// </summary>
        public string CostCenterID
        {
            get
            {
                return m_CostCenterID;
            }
        }

        /// <summary>
        /// カウンタ情報を取得します。
        /// </summary>
        public CounterRequestInfo Counter
        {
            get
            {
                return m_Counter;
            }
        }

        /// <summary>
        /// メソッド呼び出しに固有の情報を取得します。
        /// </summary>
        public ReqGetCounterTicket BaseObject
        {
            get
            {
                return m_BaseObject;
            }
        }
    }
}
