/*
 * Carries the amounts that a prepaid counter ticket return request gives back, for two counters:
 * rental and cache. Each counter has total, color and monochrome page counts plus a user box
 * count. Parse reads the interface CounterTicket, and ToCounterTicket builds a new one from the
 * current values. The two counters are parsed differently. The rental side reads every print entry
 * present, whatever its Type. The cache side reads Total only when Type is "1", and Color and
 * Monochrome only when Type is "2". ToCounterTicket always writes all print and box entries for
 * both counters, but never writes Type. The color/mono setting lives only in the two flags. Every
 * nested object is assigned only new instances, so the read-only properties never return null.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// プリペイドカウンター情報(返却要求)クラス
    /// </summary>
    public class CounterTicketReturnInfo
    {
        /// <summary>
        /// カラー／モノクロ印刷設定 true:カラー／モノクロ別（個別集計） false:トータル（統合集計）
        /// </summary>
        private bool m_SeparateColorMono;
        /// <summary>
        /// レンタルカウンタ カラー／モノクロ印刷設定 トータル
        /// </summary>
        private CounterReturnInfo m_Total;
        /// <summary>
        /// レンタルカウンタ カラー／モノクロ印刷設定 カラー
        /// </summary>
        private CounterReturnInfo m_Color;
        /// <summary>
        /// レンタルカウンタ カラー／モノクロ印刷設定 モノクロ
        /// </summary>
        private CounterReturnInfo m_Monochrome;
        /// <summary>
        /// レンタルカウンタ ユーザーボックス
        /// </summary>
        private BoxReturnInfo m_UserBox;
        /// <summary>
        /// キャッシュカウンタ カラー／モノクロ印刷設定有効／無効
        /// </summary>
        private bool m_CacheSeparateColorMono;
        /// <summary>
        /// キャッシュカウンタ カラー／モノクロ印刷設定 トータル
        /// </summary>
        private CounterReturnInfo m_CacheTotal;
        /// <summary>
        /// キャッシュカウンタ カラー／モノクロ印刷設定 カラー
        /// </summary>
        private CounterReturnInfo m_CacheColor;
        /// <summary>
        /// キャッシュカウンタ カラー／モノクロ印刷設定 モノクロ
        /// </summary>
        private CounterReturnInfo m_CacheMonochrome;
        /// <summary>
        /// キャッシュカウンタ ユーザーボックス
        /// </summary>
        private BoxReturnInfo m_CacheUserBox;

        /// <summary>
        /// プリペイドカウンター情報(返却要求)クラスコンストラクタ
        /// </summary>
        public CounterTicketReturnInfo()
        {
            // Both color/mono flags start false. Parse changes a flag only when that counter's
            // PrintLimitation is present.
            m_SeparateColorMono = false;
            // Every entry starts as a disabled counter with a count of 0, so converting an
            // unparsed object still yields complete entries.
            m_Total = new CounterReturnInfo();
            m_Color = new CounterReturnInfo();
            m_Monochrome = new CounterReturnInfo();
            m_UserBox = new BoxReturnInfo();

            m_CacheSeparateColorMono = false;
            m_CacheTotal = new CounterReturnInfo();
            m_CacheColor = new CounterReturnInfo();
            m_CacheMonochrome = new CounterReturnInfo();
            m_CacheUserBox = new BoxReturnInfo();
        }

        /// <summary>
        /// 印刷枚数情報（トータル）情報データ変換処理
        /// </summary>
        /// <param name="source">印刷枚数情報（トータル）情報クラス</param>
        /// <returns>印刷枚数情報（トータル）情報 RESTアプリAPI ネームスペース</returns>
        private static Total ToRentalTotal(CounterReturnInfo source)
        {
            // Limit is always written, even when the entry is disabled, unlike
            // BoxReturnInfo.ToLimitation. Example: a fresh counter gives Entry from ONOFF(false)
            // and Limit "0".
            Total data = new Total();
            data.Entry = OAPConvert.ONOFF(source.Enabled);
            data.Limit = source.Return.ToString();
            return data;
        }
        /// <summary>
        /// カラー印刷枚数情報データ変換処理
        /// </summary>
        /// <param name="source">カラー印刷枚数情報クラス</param>
        /// <returns>カラー印刷枚数情報 RESTアプリAPI ネームスペース</returns>
        private static Color ToRentalColor(CounterReturnInfo source)
        {
            // Same conversion as ToRentalTotal, for the color type. It is also used for the cache
            // counter.
            Color data = new Color();
            data.Entry = OAPConvert.ONOFF(source.Enabled);
            data.Limit = source.Return.ToString();
            return data;
        }
        /// <summary>
        /// モノクロ印刷枚数情報データ変換処理
        /// </summary>
        /// <param name="source">モノクロ印刷枚数情報クラス</param>
        /// <returns>モノクロ印刷枚数情報 RESTアプリAPI ネームスペース</returns>
        private static Monochrome ToRentalMonochrome(CounterReturnInfo source)
        {
            // Same conversion again, for the monochrome type. The cache counter shares it too.
            Monochrome data = new Monochrome();
            data.Entry = OAPConvert.ONOFF(source.Enabled);
            data.Limit = source.Return.ToString();
            return data;
        }

        #region(インターフェイスデータへの変換)
        /// <summary>
        /// プリペイドカウンター情報返却要求をインターフェイスデータに変換
        /// </summary>
        /// <returns>プリペイドカウンター情報返却要求 RESTアプリAPI ネームスペース</returns>
        public IF.ReqReturnCounterTicketNS.CounterTicket ToCounterTicket()
        {
            // A new interface object is built on each call, so changing the result does not alter
            // this object.
            IF.ReqReturnCounterTicketNS.CounterTicket counterTicket = new IF.ReqReturnCounterTicketNS.CounterTicket();

            // レンタルカウンタ
            counterTicket.Rental = new IF.ReqReturnCounterTicketNS.Rental();
            // Type is not set on this PrintLimitation, so the receiver gets all three entries
            // without the color/mono setting.
            counterTicket.Rental.PrintLimitation = new IF.Common.PrintLimitationNS.PrintLimitation();
            // 印刷枚数情報（トータル）
            counterTicket.Rental.PrintLimitation.Total = ToRentalTotal(m_Total);
            // カラー印刷枚数情報
            counterTicket.Rental.PrintLimitation.Color = ToRentalColor(m_Color);
            // モノクロ印刷枚数情報
            counterTicket.Rental.PrintLimitation.Monochrome = ToRentalMonochrome(m_Monochrome);
            // ユーザーボックス
            counterTicket.Rental.BoxLimitation = m_UserBox.ToLimitation();

            // キャッシュカウンタ
            counterTicket.CacheCounter = new IF.ReqReturnCounterTicketNS.CacheCounter();
            // The cache counter gets its own PrintLimitation instance, filled by the same helpers
            // as the rental one.
            counterTicket.CacheCounter.PrintLimitation = new IF.Common.PrintLimitationNS.PrintLimitation();

            // 印刷枚数情報（トータル）
            counterTicket.CacheCounter.PrintLimitation.Total = ToRentalTotal(m_CacheTotal);
            // カラー印刷枚数情報
            counterTicket.CacheCounter.PrintLimitation.Color = ToRentalColor(m_CacheColor);
            // モノクロ印刷枚数情報
            counterTicket.CacheCounter.PrintLimitation.Monochrome = ToRentalMonochrome(m_CacheMonochrome);
            // ユーザーボックス
            counterTicket.CacheCounter.BoxLimitation = m_CacheUserBox.ToLimitation();

            // Both counters are always present in the result, even if the parsed source had
            // neither.
            return counterTicket;
        }

        #endregion

		#region(データの取得)
		/// <summary>
        /// プリペイドカウンター情報返却要求(アプリ→シーケンス)RESTアプリAPI ネームスペースのデータを解析する
		/// </summary>
        /// <param name="source">プリペイドカウンター情報返却要求(アプリ→シーケンス)(RESTアプリAPI ネームスペース)</param>
        public virtual void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.CounterTicket source)
		{
			// 引数チェック
			if (source == null)
			{
				// Only a null source throws. Any missing inner section leaves that part of the
				// current state untouched.
				throw new ArgumentNullException(@"source");
			}

            // レンタルカウンタ
            if (source.Rental != null)
            {
                // When PrintLimitation is present, all three rental counters are recreated before
                // the optional parse. An entry missing from the source therefore resets to
                // disabled with 0 instead of keeping its earlier value. When PrintLimitation is
                // absent, the previous rental values and flag stay.
                if (source.Rental.PrintLimitation != null)
                {
                    // カラー／モノクロ印刷設定
                    m_SeparateColorMono = OAPConvert.OFFON(source.Rental.PrintLimitation.Type);
                    // 印刷枚数情報（トータル）
                    m_Total = new CounterReturnInfo();
                    // Rental parsing ignores Type. A source with Type "2" that also carries Total
                    // still fills m_Total.
                    if (source.Rental.PrintLimitation.Total != null)
                    {
                        m_Total.Parse(source.Rental.PrintLimitation.Total);
                    }
                    // カラー印刷枚数情報
                    m_Color = new CounterReturnInfo();
                    if (source.Rental.PrintLimitation.Color != null)
                    {
                        // Like Total, Color is parsed whenever it is present.
                        m_Color.Parse(source.Rental.PrintLimitation.Color);
                    }
                    // モノクロ印刷枚数情報
                    m_Monochrome = new CounterReturnInfo();
                    if (source.Rental.PrintLimitation.Monochrome != null)
                    {
                        // Monochrome is parsed whenever it is present, too.
                        m_Monochrome.Parse(source.Rental.PrintLimitation.Monochrome);
                    }
                }
                // ユーザーボックス
                if (source.Rental.BoxLimitation != null)
                {
                    // The user box is replaced only when BoxLimitation is present. Otherwise it
                    // keeps its previous or initial value, and no reset happens.
                    m_UserBox = new BoxReturnInfo();
                    m_UserBox.Parse(source.Rental.BoxLimitation);
                }
            }
            // キャッシュカウンタ
            if (source.CacheCounter != null)
            {
                // The cache side applies the same reset-then-parse pattern, but filtered by Type.
                if (source.CacheCounter.PrintLimitation != null)
                {
                    // カラー／モノクロ印刷設定
                    m_CacheSeparateColorMono = OAPConvert.OFFON(source.CacheCounter.PrintLimitation.Type);
                    // 印刷枚数情報（トータル）
                    m_CacheTotal = new CounterReturnInfo();
                    // Total is parsed only when Type is exactly "1". Example: Type "2" with Total,
                    // Color and Monochrome all present leaves CacheTotal disabled with 0, and
                    // fills only color and monochrome.
                    if (source.CacheCounter.PrintLimitation.Total != null && source.CacheCounter.PrintLimitation.Type == "1")
                    {
                        m_CacheTotal.Parse(source.CacheCounter.PrintLimitation.Total);
                    }
                    // カラー印刷枚数情報
                    m_CacheColor = new CounterReturnInfo();
                    // Color needs Type "2". Under Type "1" or null it stays disabled with 0.
                    if (source.CacheCounter.PrintLimitation.Color != null && source.CacheCounter.PrintLimitation.Type == "2")
                    {
                        m_CacheColor.Parse(source.CacheCounter.PrintLimitation.Color);
                    }
                    // モノクロ印刷枚数情報
                    m_CacheMonochrome = new CounterReturnInfo();
                    // Monochrome follows the same Type "2" rule as Color.
                    if (source.CacheCounter.PrintLimitation.Monochrome != null && source.CacheCounter.PrintLimitation.Type == "2")
                    {
                        m_CacheMonochrome.Parse(source.CacheCounter.PrintLimitation.Monochrome);
                    }
                }
                // ユーザーボックス
                if (source.CacheCounter.BoxLimitation != null)
                {
                    // As on the rental side, the cache box changes only when BoxLimitation is
                    // present.
                    m_CacheUserBox = new BoxReturnInfo();
                    m_CacheUserBox.Parse(source.CacheCounter.BoxLimitation);
                }
            }
        }
		#endregion

		#region(プロパティ)
		/// <summary>
		/// カラー／モノクロ印刷設定 true:カラー／モノクロ別（個別集計） false:トータル（統合集計）
		/// </summary>
		public bool SeparateColorMono
		{
			get
			{
				return m_SeparateColorMono;
			}
		}
		/// <summary>
		/// レンタルカウンタ カラー／モノクロ印刷設定 トータル
		/// </summary>
		public CounterReturnInfo Total
		{
			get
			{
				return m_Total;
			}
		}
		/// <summary>
		/// レンタルカウンタ カラー／モノクロ印刷設定 カラー
		/// </summary>
		public CounterReturnInfo Color
		{
			get
			{
				return m_Color;
			}
		}
		/// <summary>
		/// レンタルカウンタ カラー／モノクロ印刷設定 モノクロ
		/// </summary>
		public CounterReturnInfo Monochrome
		{
			get
			{
				return m_Monochrome;
			}
		}
		/// <summary>
		/// レンタルカウンタ ユーザーボックス
		/// </summary>
		public BoxReturnInfo UserBox
		{
			get
			{
				return m_UserBox;
			}
		}
		/// <summary>
		/// キャッシュカウンタ カラー／モノクロ印刷設定有効／無効
		/// </summary>
		public bool CacheSeparateColorMono
		{
			get
			{
				return m_CacheSeparateColorMono;
			}
		}
		/// <summary>
		/// キャッシュカウンタ カラー／モノクロ印刷設定 トータル
        /// </summary>
        public CounterReturnInfo CacheTotal
        {
            get
            {
                return m_CacheTotal;
            }
        }
        /// <summary>
        /// キャッシュカウンタ カラー／モノクロ印刷設定 カラー
        /// </summary>
        public CounterReturnInfo CacheColor
        {
            get
            {
                return m_CacheColor;
            }
        }
        /// <summary>
        /// キャッシュカウンタ カラー／モノクロ印刷設定 モノクロ
        /// </summary>
        public CounterReturnInfo CacheMonochrome
        {
            get
            {
                return m_CacheMonochrome;
            }
        }
        /// <summary>
        /// キャッシュカウンタ ユーザーボックス
        /// </summary>
        public BoxReturnInfo CacheUserBox
        {
            get
            {
                return m_CacheUserBox;
            }
        }
        #endregion
    }
}
