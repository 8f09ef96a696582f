using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// 様々な機能の課金設定情報を扱います。
    /// </summary>
    public class ChargeSettingInfo
    {

        /// <summary>
        /// Copy
        /// </summary>
        private CopyChargeSetting m_Copy;

        /// <summary>
        /// Print
        /// </summary>
        private PrintChargeSetting m_Print;

        /// <summary>
        /// Scan
        /// </summary>
        private ScanChargeSetting m_Scan;

        /// <summary>
        /// FaxLine1
        /// </summary>
        private FaxChargeSetting m_FaxLine1;

        /// <summary>
        /// FaxLine2
        /// </summary>
        private FaxChargeSetting m_FaxLine2;

        /// <summary>
        /// FaxLine3
        /// </summary>
        private FaxChargeSetting m_FaxLine3;

        /// <summary>
        /// FaxLine4
        /// </summary>
        private FaxChargeSetting m_FaxLine4;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ChargeSettingInfo()
        {
            // Every feature setting is created up front, so the get-only properties never return
            // null.
            this.m_Copy = new CopyChargeSetting();
            this.m_Print = new PrintChargeSetting();
            this.m_Scan = new ScanChargeSetting();
            // Each of the four fax lines has its own independent charge setting.
            this.m_FaxLine1 = new FaxChargeSetting();
            this.m_FaxLine2 = new FaxChargeSetting();
            this.m_FaxLine3 = new FaxChargeSetting();
            this.m_FaxLine4 = new FaxChargeSetting();
        }

        /// <summary>
        /// プロパティ Copy を取得します。
        /// </summary>
        public CopyChargeSetting Copy
        {
            get { return this.m_Copy; }
        }

        /// <summary>
        /// プロパティ Print を取得します。
        /// </summary>
        public PrintChargeSetting Print
        {
            get { return this.m_Print; }
        }

        /// <summary>
        /// プロパティ Scan を取得します。
        /// </summary>
        public ScanChargeSetting Scan
        {
            get { return this.m_Scan; }
        }

        /// <summary>
        /// プロパティ FaxLine1 を取得します。
        /// </summary>
        public FaxChargeSetting FaxLine1
        {
            get { return this.m_FaxLine1; }
        }

        /// <summary>
        /// プロパティ FaxLine2 を取得します。
        /// </summary>
        public FaxChargeSetting FaxLine2
        {
            get { return this.m_FaxLine2; }
        }

        /// <summary>
        /// プロパティ FaxLine3 を取得します。
        /// </summary>
        public FaxChargeSetting FaxLine3
        {
            get { return this.m_FaxLine3; }
        }

        /// <summary>
        /// プロパティ FaxLine4 を取得します。
        /// </summary>
        public FaxChargeSetting FaxLine4
        {
            get { return this.m_FaxLine4; }
        }
    }
}
