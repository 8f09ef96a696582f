namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// ChargeAuth/ChargeLimitations のデータを扱います。
    /// </summary>
    public class ChargeLimitInfo
    {
        /// <summary>
        /// m_Enabled
        /// </summary>
        private bool m_Enabled;

        /// <summary>
        /// m_Remaining
        /// </summary>
        private decimal m_Remaining;

        /// <summary>
        /// m_Rental
        /// </summary>
        private decimal m_Rental;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ChargeLimitInfo()
        {
            // Remaining and Rental are decimal here, so they can hold fractional charge amounts,
            // unlike the Int64 counters in CounterLimitInfo.
            this.m_Enabled = false;
            this.m_Remaining = 0;
            this.m_Rental = 0;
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
        /// プロパティ Remaining の取得・設定を行います。
        /// </summary>
        public decimal Remaining
        {
            get { return this.m_Remaining; }
            set { this.m_Remaining = value; }
        }

        /// <summary>
        /// プロパティ Rental の取得・設定を行います。
        /// </summary>
        public decimal Rental
        {
            get { return this.m_Rental; }
            set { this.m_Rental = value; }
        }
    }
}
