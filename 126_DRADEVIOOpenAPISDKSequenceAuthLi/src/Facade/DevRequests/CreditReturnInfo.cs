/*
 * Holds the amounts returned to two counters, a rental counter and a cache counter, each as a
 * charge limit plus a user-box limit, and converts them to and from the IF CounterTicket. Parse
 * copies in whichever sections the IF object carries, and ToCounterTicket writes all four parts
 * back out. The four parts are created in the constructor and exposed through read-only
 * properties, so callers change them in place rather than replacing them.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// 課金／抑止追加返却リクエスト 課金／抑止追加返却情報
    /// </summary>
    public class CreditReturnInfo
    {
        // メンバ変数
        private ChargeReturnInfo m_Charge;
        private BoxReturnInfo m_UserBox;
        private ChargeReturnInfo m_CacheCharge;
        private BoxReturnInfo m_CacheUserBox;

        // コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreditReturnInfo()
        {
            // All four parts are created up front because Parse and ToCounterTicket use them
            // without null checks.
            m_Charge = new ChargeReturnInfo();
            m_UserBox = new BoxReturnInfo();
            m_CacheCharge = new ChargeReturnInfo();
            m_CacheUserBox = new BoxReturnInfo();
        }

        /// <summary>
        /// IFの課金情報型単位情報型へ変換
        /// </summary>
        /// <returns>課金情報型単位情報型</returns>
        public IF.ReqReturnCounterTicketNS.CounterTicket ToCounterTicket()
        {
            // Both the Rental and CacheCounter sections are always emitted with both limitation
            // blocks, even when Parse never filled them; in that case the constructor's default
            // values are written.
            IF.ReqReturnCounterTicketNS.CounterTicket counterTicket = new IF.ReqReturnCounterTicketNS.CounterTicket();

            counterTicket.Rental = new IF.ReqReturnCounterTicketNS.Rental();
            counterTicket.Rental.AccountLimitation = new IF.Common.AccountLimitationNS.AccountLimitation();
            counterTicket.Rental.AccountLimitation.Entry = CommonLibrary.Facade.OAPConvert.ONOFF(m_Charge.Enabled);
            // The return amount is sent as text produced by ToString, so its exact format follows
            // the type of ChargeReturnInfo.Return.
            counterTicket.Rental.AccountLimitation.AccountLimit = m_Charge.Return.ToString();
            counterTicket.Rental.BoxLimitation = m_UserBox.ToLimitation();

            // Same mapping as the rental section, but taken from the cache-counter charge and
            // user-box parts.
            counterTicket.CacheCounter = new IF.ReqReturnCounterTicketNS.CacheCounter();
            counterTicket.CacheCounter.AccountLimitation = new IF.Common.AccountLimitationNS.AccountLimitation();
            counterTicket.CacheCounter.AccountLimitation.Entry = CommonLibrary.Facade.OAPConvert.ONOFF(m_CacheCharge.Enabled);
            counterTicket.CacheCounter.AccountLimitation.AccountLimit = m_CacheCharge.Return.ToString();
            counterTicket.CacheCounter.BoxLimitation = m_CacheUserBox.ToLimitation();

            return counterTicket;
        }

        /// <summary>
        /// IFの課金情報型単位情報からSDKの構造体に設定
        /// </summary>
        /// <param name="source">IFの課金情報型単位情報</param>
        public virtual void Parse(IF.ReqReturnCounterTicketNS.CounterTicket source)
        {
            // A null source throws; a null section or a null block inside one is skipped, which
            // leaves the matching part with its earlier values instead of clearing it.
            if (source == null) { throw new ArgumentNullException("source"); }

            if (source.Rental != null)
            {
                if (source.Rental.AccountLimitation != null)
                {
                    m_Charge.Parse(source.Rental.AccountLimitation);
                }

                if (source.Rental.BoxLimitation != null)
                {
                    m_UserBox.Parse(source.Rental.BoxLimitation);
                }
            }

            if (source.CacheCounter != null)
            {
                if (source.CacheCounter.AccountLimitation != null)
                {
                    m_CacheCharge.Parse(source.CacheCounter.AccountLimitation);
                }

                if (source.CacheCounter.BoxLimitation != null)
                {
                    m_CacheUserBox.Parse(source.CacheCounter.BoxLimitation);
                }
            }
        }

        #region プロパティ
        /// <summary>
        /// 課金情報 を 取得
        /// </summary>
        public ChargeReturnInfo Charge
        {
            get { return m_Charge; }
        }
        
        /// <summary>
        /// ユーザーボックス制限情報 を 取得
        /// </summary>
        public BoxReturnInfo UserBox
        {
            get { return m_UserBox; }
        }

        /// <summary>
        /// キャッシュ制限課金情報 を 取得
        /// </summary>
        public ChargeReturnInfo CacheCharge
        {
            get { return m_CacheCharge; }
        }

        /// <summary>
        /// キャッシュ制限ユーザーボックス制限情報 を 取得
        /// </summary>
        public BoxReturnInfo CacheUserBox
        {
            get { return m_CacheUserBox; }
        }
        #endregion
    }
}
