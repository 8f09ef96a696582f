using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// CounterAuth/CounterLimitations のデータを扱います。
    /// </summary>
    public class CounterLimitInfo
    {
        /// <summary>
        /// m_Enabled
        /// </summary>
        private bool m_Enabled;

        /// <summary>
        /// m_Remaining
        /// </summary>
        private Int64 m_Remaining;

        /// <summary>
        /// m_Rental
        /// </summary>
        private Int64 m_Rental;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public CounterLimitInfo()
        {
            // The counter values are whole numbers held as Int64, and all start at zero with the
            // limit off.
            this.m_Enabled = false;
            this.m_Remaining = 0;
            this.m_Rental = 0;
        }

        /// <summary>
        /// プロパティ Enabled を取得・設定を行います。
        /// </summary>
        public bool Enabled
        {
            get { return this.m_Enabled; }
            set { this.m_Enabled = value; }
        }

        /// <summary>
        /// プロパティ Remaining を取得・設定を行います。
        /// </summary>
        public Int64 Remaining
        {
            get { return this.m_Remaining; }
            set { this.m_Remaining = value; }
        }

        /// <summary>
        /// プロパティ Rental を取得・設定を行います。
        /// </summary>
        public Int64 Rental
        {
            get { return this.m_Rental; }
            set { this.m_Rental = value; }
        }
    }
}
