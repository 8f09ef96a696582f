/*
 * Represents a prepaid counter ticket return request from the application, and converts between it
 * and the REST type ReqReturnCounterTicket. The constructor parses the given interface object
 * right away, so a null request throws ArgumentNullException during construction. Parse copies the
 * device ID into the inherited m_MacAddress and the node into m_MfpNode. It also copies the user
 * ID, the cost center ID and the ticket data. ToReqReturnCounterTicket rebuilds a new interface
 * object from those same fields. All properties are read-only, so Parse is the only way to change
 * them.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// プリペイドカウンター情報の返却要求クラス
    /// </summary>
    public class CounterTicketReturnRequest : AuthDevRequest
    {
        /// <summary>
        /// ユーザーID
        /// </summary>
        private string m_UserID;
        /// <summary>
        /// 料金負担部門ID
        /// </summary>
        private string m_CostCenterID;
        /// <summary>
        /// プリペイドカウンタ情報(返却要求)
        /// </summary>
        private CounterTicketReturnInfo m_CounterTicket;

        /// <summary>
        /// プリペイドカウンタ情報の返却要求 RESTアプリAPI ネームスペース
        /// </summary>
        private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket m_BaseObject;


        #region 初期化処理
        /// <summary>
        /// プリペイドカウンター情報の返却要求クラスのコンストラクタ
        /// </summary>
        public CounterTicketReturnRequest(IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket request)
        {
            // Sets the inherited message name that identifies this request message.
            m_MessageName = "DevReqExtReturnCounterTicket";
            // This must come before Parse, because Parse writes into this existing instance. In
            // the other order, a request carrying CounterTicket would throw
            // NullReferenceException.
            m_CounterTicket = new CounterTicketReturnInfo();
            
            // Parsing in the constructor means every instance holds the request's data from the
            // start.
            Parse(request);
        }
        #endregion

        #region(インターフェイスデータへの変換)
        /// <summary>
		/// プリペイドカウンター情報の返却要求（RESTアプリAPI ネームスペース）データへ変換
		/// </summary>
		/// <returns>プリペイドカウンター情報の返却要求</returns>
        public IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqReturnCounterTicket()
		{
            IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket reqReturnCounterTicket = new IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();
            reqReturnCounterTicket.DeviceInformation = new IF.ReqReturnCounterTicketNS.DeviceInformation();
            // DeviceID comes from the inherited m_MacAddress, the same field Parse fills from
            // DeviceID, so the round trip keeps it.
            reqReturnCounterTicket.DeviceInformation.DeviceID = m_MacAddress;
            reqReturnCounterTicket.ApplicationRegistration = new IF.ReqReturnCounterTicketNS.ApplicationRegistration();
            // The node comes from the inherited m_MfpNode, which Parse fills from
            // ApplicationRegistration.Node.
            reqReturnCounterTicket.ApplicationRegistration.Node = m_MfpNode;
            reqReturnCounterTicket.User = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.User();
            reqReturnCounterTicket.User.ID = m_UserID;
            reqReturnCounterTicket.CostCenterID = m_CostCenterID;
            // All rental and cache entries are written, even those the parsed request lacked, with
            // their default disabled values.
            reqReturnCounterTicket.CounterTicket = m_CounterTicket.ToCounterTicket();
			return reqReturnCounterTicket;
		}
		#endregion

		#region(データの取得)
		/// <summary>
        /// プリペイドカウンター情報の返却要求（RESTアプリAPI ネームスペース）のデータを解析する。
		/// </summary>
        /// <param name="source">プリペイドカウンター情報の返却要求情報応答（RESTアプリAPI ネームスペース）</param>
        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket source)
		{
			// 引数チェック
			if (source == null)
			{
				// Nothing is assigned before this check, so a null source changes no state.
				throw new ArgumentNullException(@"source");
			}

            // Holds a reference to the parsed source itself, not a separate object.
            m_BaseObject = source;
            // Each optional section overwrites its field only when present. Otherwise the previous
            // value stays.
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
            // CostCenterID is copied without a check, so a missing one sets the field to null.
            m_CostCenterID = source.CostCenterID;
            if (source.CounterTicket != null)
            {
                // Parses into the existing object, which resets only the counter sections present
                // in the source.
                m_CounterTicket.Parse(source.CounterTicket);
            }
        }
		#endregion

		#region(プロパティ)

		/// <summary>
		/// ユーザーID
		/// </summary>
		public string UserID
		{
			get
			{
				return m_UserID;
			}
		}
		/// <summary>
		/// 料金負担部門ID
		/// </summary>
		public string CostCenterID
		{
			get
			{
				return m_CostCenterID;
			}
		}
		/// <summary>
        /// プリペイドカウンタ情報(返却要求)
		/// </summary>
		public CounterTicketReturnInfo CounterTicket
		{
			get
			{
				return m_CounterTicket;
			}
		}
        /// <summary>
        /// プリペイドカウンタ情報 RESTアプリAPI ネームスペース
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket BaseObject
        {
            get
            {
                return m_BaseObject;
            }
        }
        #endregion
	}
}
