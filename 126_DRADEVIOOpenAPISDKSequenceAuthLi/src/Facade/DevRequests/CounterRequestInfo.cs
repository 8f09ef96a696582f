/*
 * Carries the usage-limit settings of a counter ticket request: an on/off limit flag and three
 * limits for total, color and monochrome counts. Parse reads them from a ReqestCounterInfo, and
 * ToReqestCounterInfo writes them back as strings. A fresh object holds false and zero.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// カウンタ情報です。
    /// </summary>
    public class CounterRequestInfo
    {
        /// <summary>
        /// Stays false until Parse sees a Type value.
        /// </summary>
        private bool m_EnabledLimit;
        /// <summary>
        /// Limits are held as long, so values beyond Int32 range survive the round trip.
        /// </summary>
        private long m_Total;
        private long m_Color;
        private long m_Monochrome;

        /// <summary>
        /// カウンタ情報オブジェクトを生成します。
        /// </summary>
        public CounterRequestInfo()
        {
        }

        /// <summary>
        /// カウンタ情報オブジェクトから機能情報を生成します。
        /// </summary>
        /// <returns>機能情報オブジェクト</returns>
        public ReqestCounterInfo ToReqestCounterInfo()
        {
            ReqestCounterInfo dest = new ReqestCounterInfo();

            // All four parts are always sent, so unset limits go out as "0" instead of being
            // omitted.
            dest.Type = OAPConvert.OFFON(this.m_EnabledLimit);

            dest.Total = new Total();
            // Written in decimal, for example 5000 becomes "5000".
            dest.Total.Limit = this.m_Total.ToString();

            dest.Color = new Color();
            dest.Color.Limit = this.m_Color.ToString();

            dest.Monochrome = new Monochrome();
            dest.Monochrome.Limit = this.m_Monochrome.ToString();

            return dest;
        }

        /// <summary>
        /// 機能情報からカウンタ情報オブジェクトにパースします。
        /// </summary>
        /// <param name="source">機能情報オブジェクト</param>
        public virtual void Parse(ReqestCounterInfo source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Each part is optional; a missing one leaves the earlier value in place.
            if (source.Type != null)
            {
                this.m_EnabledLimit = OAPConvert.OFFON(source.Type);
            }
            if (source.Total != null)
            {
                // long.Parse throws for a null, non-numeric or out-of-range Limit, leaving any
                // fields already set by this call changed.
                this.m_Total = long.Parse(source.Total.Limit);
            }
            if (source.Color != null)
            {
                this.m_Color = long.Parse(source.Color.Limit);
            }
            if (source.Monochrome != null)
            {
                this.m_Monochrome = long.Parse(source.Monochrome.Limit);
            }
        }

        /// <summary>
        /// 使用制限指定フラグを取得します。
        /// </summary>
        public bool EnabledLimit
        {
            get
            {
                return m_EnabledLimit;
            }
        }

        /// <summary>
        /// 総和カウンタ値を取得します。
        /// </summary>
        public long Total
        {
            get
            {
                return m_Total;
            }
        }

        /// <summary>
        /// カラーカウンタ値を取得します。
        /// </summary>
        public long Color
        {
            get
            {
                return m_Color;
            }
        }

        /// <summary>
        /// モノクロカウンタ値を取得します。
        /// </summary>
        public long Monochrome
        {
            get
            {
                return m_Monochrome;
            }
        }
    }
}
