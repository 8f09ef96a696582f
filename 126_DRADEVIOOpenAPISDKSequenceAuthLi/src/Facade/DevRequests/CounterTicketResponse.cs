/*
 * Holds the answer to a prepaid counter ticket fetch and converts it to and from the REST type
 * ResGetCounterTicket. It starts with the user ID given by the request and an empty
 * CounterTicketInfo. Handlers then fill CounterTicket and the result fields inherited from
 * AuthDevResponse. ToResGetCounterTicket always writes Result, adds user and counter data only
 * when Result is true, and then drops the print limitation members that do not match each
 * counter's Type. Parse goes the other way: it keeps the source in BaseObject and overwrites only
 * the parts that are present.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// プリペイドカウンター情報の取得応答クラス
    /// </summary>
	public class CounterTicketResponse : AuthDevResponse
	{
        /// <summary>
		/// ユーザーID
		/// </summary>
		private string m_UserID;
		
		/// <summary>
		/// プリペイドカウンター情報
		/// </summary>
		private CounterTicketInfo m_CounterTicket;

        /// <summary>
		/// 取得応答 RESTネームスペース
		/// </summary>
		private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.ResGetCounterTicket m_BaseObject;
		
		#region 初期化処理
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="userID">ユーザーID</param>
		public CounterTicketResponse(string userID)
		{
			// Sets the inherited message name that identifies this response message.
			m_MessageName = "DevResExtGetCounterTicket";
			m_UserID = userID;
			// The ticket starts non-null, so handlers can fill it in place without creating one.
			m_CounterTicket = new CounterTicketInfo();
		}
		#endregion

		#region(インターフェイスデータへの変換)
		/// <summary>
        /// プリペイドカウンター情報の取得応答（RESTアプリAPI ネームスペース）データへ変換
		/// </summary>
		/// <returns>取得応答（RESTアプリAPI ネームスペース）</returns>
        public IF.ResGetCounterTicketNS.ResGetCounterTicket ToResGetCounterTicket()
		{
            IF.ResGetCounterTicketNS.ResGetCounterTicket resGetCounterTicket = new IF.ResGetCounterTicketNS.ResGetCounterTicket();
			// ToResult comes from the base class. The result part is written even when the
			// operation failed.
			resGetCounterTicket.Result = this.ToResult();
            // When Result is false, the output carries only Result, and User and CounterTicket
            // stay unset.
            if (this.Result)
            {
                resGetCounterTicket.User = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.User();
                resGetCounterTicket.User.ID = m_UserID;
                resGetCounterTicket.CounterTicket = m_CounterTicket.ToCounterTicket();
                // Type "2" keeps Color and Monochrome and clears Total. Any other Type, including
                // null, keeps only Total. This reads Remain.PrintLimitation, so ToCounterTicket
                // must have produced non-null Remain and PrintLimitation.
                if (resGetCounterTicket.CounterTicket.Remain.PrintLimitation.Type == "2")
                {
                    resGetCounterTicket.CounterTicket.Remain.PrintLimitation.Total = null;
                }
                else
                {
                    resGetCounterTicket.CounterTicket.Remain.PrintLimitation.Color = null;
                    resGetCounterTicket.CounterTicket.Remain.PrintLimitation.Monochrome = null;
                }
                // The same rule is applied separately to the rental counter, so Remain and Rental
                // can use different Types.
                if (resGetCounterTicket.CounterTicket.Rental.PrintLimitation.Type == "2")
                {
                    resGetCounterTicket.CounterTicket.Rental.PrintLimitation.Total = null;
                }
                else
                {
                    resGetCounterTicket.CounterTicket.Rental.PrintLimitation.Color = null;
                    resGetCounterTicket.CounterTicket.Rental.PrintLimitation.Monochrome = null;
                }
                
            }
			return resGetCounterTicket;
		}
		#endregion

		#region(データの取得)
		/// <summary>
        /// プリペイドカウンター情報の取得応答（RESTアプリAPI ネームスペース）のデータを解析する。
		/// </summary>
        /// <param name="source">取得応答（RESTアプリAPI ネームスペース）</param>
        public virtual void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.ResGetCounterTicket source)
		{
			// 引数チェック
			if (source == null)
			{
				throw new ArgumentNullException(@"source");
			}

            // Holds a reference to the parsed source itself, so later changes to that object show
            // through BaseObject.
            m_BaseObject = source;
            // Result
            if (source.Result != null)
            {
                // When Result is absent, the inherited result state is left as it was.
                base.Parse(source.Result);
            }
            // User
            if (source.User != null)
            {
                m_UserID = source.User.ID;
            }
            // CounterTicket
            if (source.CounterTicket != null)
            {
                // Parses into the existing ticket object. When the source has no CounterTicket,
                // the earlier ticket data stays.
                m_CounterTicket.Parse(source.CounterTicket);
            }

        }
		#endregion

		#region(プロパティ)
		/// <summary>
		/// プリペイドカウンター情報
		/// </summary>
		public CounterTicketInfo CounterTicket
		{
			get
			{
				return m_CounterTicket;
			}
			// The ticket can be replaced. ToResGetCounterTicket calls ToCounterTicket on it when
			// Result is true, so a null here makes a successful conversion throw.
			set
			{
				m_CounterTicket = value;
			}
		}
        /// <summary>
        /// 取得応答 RESTネームスペース
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.ResGetCounterTicket BaseObject
        {
            get
            {
                return m_BaseObject;
            }
            set
            {
                m_BaseObject = value;
            }
        }
		#endregion
	}
}
