/*
 * Holds the answer to a prepaid counter ticket return and converts it to and from
 * ResReturnCounterTicket. It carries only the inherited result state and the user ID, which the
 * constructor takes from the request. ToResReturnCounterTicket always writes the result and adds
 * the user only on success. Parse stores the source in BaseObject and overwrites the result and
 * the user only when those parts are present.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// プリペイドカウンター情報の返却応答クラス
    /// </summary>
	public class CounterTicketReturnResponse : AuthDevResponse
	{
        /// <summary>
		/// ユーザーID
		/// </summary>
		private string m_UserID;

        /// <summary>
        /// 返却応答 RESTネームスペース
        /// </summary>
        private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket m_BaseObject;
		
		#region 初期化処理
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="userID">ユーザーID</param>
		public CounterTicketReturnResponse(string userID)
		{
			// Sets the inherited message name that identifies this response message.
			m_MessageName = "DevResExtReturnCounterTicket";
			// The user ID may be null if the request carried no User, and it is echoed as given.
			m_UserID = userID;
		}
		#endregion

		#region(インターフェイスデータへの変換)
		/// <summary>
        /// プリペイドカウンター情報の返却応答（RESTアプリAPI ネームスペース）データへ変換
		/// </summary>
		/// <returns>返却応答（RESTアプリAPI ネームスペース）</returns>
        public IF.ResReturnCounterTicketNS.ResReturnCounterTicket ToResReturnCounterTicket()
		{
            IF.ResReturnCounterTicketNS.ResReturnCounterTicket resReturnCounterTicket = new IF.ResReturnCounterTicketNS.ResReturnCounterTicket();
			// ToResult comes from the base class. The result part is written on both success and
			// failure.
			resReturnCounterTicket.Result = this.ToResult();
            // When Result is false, User stays unset and the output holds only the result.
            if (this.Result)
            {
                resReturnCounterTicket.User = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.User();
                resReturnCounterTicket.User.ID = m_UserID;
            }
			return resReturnCounterTicket;
		}
		#endregion

		#region(データの取得)
		/// <summary>
        /// プリペイドカウンター情報の返却応答（RESTアプリAPI ネームスペース）のデータを解析する。
		/// </summary>
        /// <param name="source">返却応答（RESTアプリAPI ネームスペース）</param>
        public virtual void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket source)
		{
			// 引数チェック
			if (source == null)
			{
				throw new ArgumentNullException(@"source");
			}

            m_BaseObject = source;
            // Result
            if (source.Result != null)
            {
                // When Result is absent, the inherited result state stays as it was.
                base.Parse(source.Result);
            }
            // User
            if (source.User != null)
            {
                // When User is absent, the user ID from the constructor or an earlier Parse is
                // kept.
                m_UserID = source.User.ID;
            }
        }
		#endregion

        #region(プロパティ)
        /// <summary>
        /// 返却応答 RESTネームスペース
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket BaseObject
        {
            get
            {
                return m_BaseObject;
            }
            // Setting BaseObject changes neither the user ID nor the result, because only Parse
            // reads from the source.
            set
            {
                m_BaseObject = value;
            }
        }
        #endregion
	}
}
