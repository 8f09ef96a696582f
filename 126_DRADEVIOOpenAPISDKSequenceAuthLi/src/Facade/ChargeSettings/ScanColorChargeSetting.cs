/*
 * Groups the scan charges for the full-color, black and grayscale modes, each a
 * ScanTypeChargeSetting, and converts them to and from a ScanColorTypeAccount by handing each mode
 * to that mode's own conversion. The three mode objects are created once and never replaced, so
 * Parse fills them in place and references from the getters stay valid.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScanColorTypeAccountNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// /AccountMap/ScanMap/ScanDocumentAccountList（ScanDocumentAccount[index])/ScanColorTypeAccount のデータを扱います。
    /// </summary>
    public class ScanColorChargeSetting
    {
        /// <summary>
        /// FullColor
        /// </summary>
        private ScanTypeChargeSetting m_FullColor;

        /// <summary>
        /// Black
        /// </summary>
        private ScanTypeChargeSetting m_Black;

        /// <summary>
        /// GrayScale
        /// </summary>
        private ScanTypeChargeSetting m_GrayScale;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ScanColorChargeSetting()
        {
            // All three modes start non-null with zero charges, which lets ToScanColorTypeAccount
            // convert each one without checks.
            this.m_FullColor = new ScanTypeChargeSetting();
            this.m_Black = new ScanTypeChargeSetting();
            this.m_GrayScale = new ScanTypeChargeSetting();
        }

        /// <summary>
        /// 値を ScanColorTypeAccount 形式に変換する為、ScanColorTypeAccount のインスタンスを生成して返します。
        /// </summary>
        /// <returns>ScanColorTypeAccount のインスタンス</returns>
        public ScanColorTypeAccount ToScanColorTypeAccount()
        {
            ScanColorTypeAccount ret = new ScanColorTypeAccount();
            // Every mode is written even when its charges are all zero, so the returned account
            // carries all three entries.
            ret.FullColor = this.m_FullColor.ToScanTypeAccount();
            ret.Black = this.m_Black.ToScanTypeAccount();
            ret.GrayScale = this.m_GrayScale.ToScanTypeAccount();

            return ret;
        }

        /// <summary>
        /// ScanColorTypeAccount から値を取得する為、ScanColorTypeAccount のインスタンスを引数に取ります。
        /// </summary>
        /// <param name="source">ScanColorTypeAccount のインスタンス</param>
        public void Parse(ScanColorTypeAccount source)
        {
            if (source == null) throw new SDKLibraryArgumentNullException("source");
            // A missing mode in the source leaves that mode's current values unchanged. The modes
            // are parsed in order, so a parse failure in Black leaves FullColor already updated.
            if (source.FullColor != null) this.m_FullColor.Parse(source.FullColor);
            if (source.Black != null) this.m_Black.Parse(source.Black);
            if (source.GrayScale != null) this.m_GrayScale.Parse(source.GrayScale);
        }

        /// <summary>
        /// プロパティ FullColor を取得します。
        /// </summary>
        public ScanTypeChargeSetting FullColor
        {
            get { return this.m_FullColor; }
        }

        /// <summary>
        /// プロパティ Black を取得します。
        /// </summary>
        public ScanTypeChargeSetting Black
        {
            get { return this.m_Black; }
        }

        /// <summary>
        /// プロパティ GrayScale を取得します。
        /// </summary>
        public ScanTypeChargeSetting GrayScale
        {
            get { return this.m_GrayScale; }
        }
    }
}
