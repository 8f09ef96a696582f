using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// BoxLimitation のデータを扱います。
    /// </summary>
    public class BoxLimitInfo
    {
        /// <summary>
        /// m_Enabled
        /// </summary>
        private bool m_Enabled;

        /// <summary>
        /// m_Rental
        /// </summary>
        private Int64 m_Rental;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>

        public BoxLimitInfo()
        {
            this.m_Enabled = false;
            this.m_Rental = 0;
        }

        /// <summary>
        /// 値を Limitation 形式に変換する為、Limitation のインスタンスを生成して返します。
        /// </summary>
        /// <returns>Limitation のインスタンス</returns>
        public Limitation ToLimitation()
        {
            Limitation ret = new Limitation();
            // Enabled is sent as the ON/OFF text produced by OAPConvert.
            ret.Entry = OAPConvert.ONOFF(this.m_Enabled);
            // The limit is written as a plain integer string in the current culture.
            ret.Limit = this.m_Rental.ToString();
            return ret;
        }

        /// <summary>
        /// Limitation から値を取得する為、Limitation のインスタンスを引数に取ります。
        /// </summary>
        /// <param name="source">Limitation のインスタンス</param>
        public void Parse(Limitation source)
        {
            if (source == null) throw new ArgumentNullException("source");
            // Entry is always converted, even when it is null, while a null Limit keeps the
            // current Rental.
            this.m_Enabled = OAPConvert.ONOFF(source.Entry);
            if (source.Limit != null)
            {
                // long.Parse throws on text that is not an integer or that overflows Int64.
                this.m_Rental = long.Parse(source.Limit);
            }
        }

        /// <summary>
        /// プロパティ Enabled の取得・設定を行います。
        /// </summary>
        public bool Enabled
        {
            get { return this.m_Enabled; } 
            set { this.m_Enabled = value; }
        }

        /// <summary>
        /// プロパティ Rental の取得・設定を行います。
        /// </summary>
        public Int64 Rental
        {
            get { return this.m_Rental; }
            set { this.m_Rental = value; }
        }
    }
}
