using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// /AccountMap/ScanDocumentAccount (index) のデータを扱います。
    /// </summary>
    public class ScanDocumentChargeSetting
    {
        /// <summary>
        /// SendTypeID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// ColorType
        /// </summary>
        private ScanColorChargeSetting m_ColorType;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ScanDocumentChargeSetting()
        {
            // m_ID stays 0 until it is set or parsed; m_ColorType always exists.
            this.m_ColorType = new ScanColorChargeSetting();
        }

        /// <summary>
        /// 値を ScanDocumentAccount 形式に変換する為、ScanDocumentAccount のインスタンスを生成して返します。
        /// </summary>
        /// <returns>ScanDocumentAccount のインスタンス</returns>
        public ScanDocumentAccount ToScanDocumentAccount()
        {
            ScanDocumentAccount ret = new ScanDocumentAccount();
            // The ID is written with the current culture's ToString, unlike the invariant-culture
            // rate fields.
            ret.ID = this.m_ID.ToString();
            ret.ScanColorTypeAccount = this.m_ColorType.ToScanColorTypeAccount();

            return ret;
        }

        /// <summary>
        ///  ScanDocumentAccount から値を取得する為、ScanDocumentAccount のインスタンスを引数に取ります。
        /// </summary>
        /// <param name="source">ScanDocumentAccount のインスタンス</param>
        public void Parse(ScanDocumentAccount source)
        {
            if (source == null) throw new SDKLibraryArgumentNullException("source");
            // A null ID keeps the current one. Text that is not an integer makes int.Parse throw
            // before the colour settings are read.
            if (source.ID != null) this.m_ID = int.Parse(source.ID);
            if (source.ScanColorTypeAccount != null) this.m_ColorType.Parse(source.ScanColorTypeAccount);
        }

        /// <summary>
        /// プロパティ ID の取得・設定を行います。
        /// </summary>
        public int ID
        {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        /// <summary>
        /// プロパティ ColorType を取得します。
        /// </summary>
        public ScanColorChargeSetting ColorType
        {
            get { return this.m_ColorType; }
        }
    }
}
