/*
 * Holds the push, pull and network fax charges for one scan color mode and converts them to and
 * from a ScanTypeAccount, whose fields are strings named PushScan, PullScan and NetWorkFax. Both
 * directions use the invariant culture, so 0.25 is written as "0.25" and parses back to 0.25 under
 * any thread culture.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScanTypeAccountNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// /AccountMap/ScanMap/ScanDocumentAccountList（ScanDocumentAccount[index])/ScanColorTypeAccount/ScanTypeAccount のデータを扱います。
    /// </summary>
    public class ScanTypeChargeSetting
    {
        /// <summary>
        /// Push
        /// </summary>
        private decimal m_Push;

        /// <summary>
        /// Pull
        /// </summary>
        private decimal m_Pull;

        /// <summary>
        /// NetworkFax
        /// </summary>
        private decimal m_NetworkFax;
        
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ScanTypeChargeSetting()
        {
            this.m_Push = 0;
            this.m_Pull = 0;
            this.m_NetworkFax = 0;
        }

        /// <summary>
        /// インスタンスをクローンします。
        /// </summary>
        /// <returns>クローン</returns>
        public ScanTypeChargeSetting Clone()
        {
            // The new instance gets copies of the three decimals, so later changes to either side
            // do not reach the other.
            ScanTypeChargeSetting ret = new ScanTypeChargeSetting();
            ret.Push = this.m_Push;
            ret.Pull = this.m_Pull;
            ret.NetworkFax = this.m_NetworkFax;
            return ret;
        }

        /// <summary>
        /// 値を ScanTypeAccount 形式に変換する為、ScanTypeAccount のインスタンスを生成して返します。
        /// </summary>
        /// <returns>ScanTypeAccount のインスタンス</returns>
        public ScanTypeAccount ToScanTypeAccount()
        {
            ScanTypeAccount ret = new ScanTypeAccount();
            // Each property maps to a differently named account field: Pull to PullScan, Push to
            // PushScan and NetworkFax to NetWorkFax.
            ret.PullScan = this.m_Pull.ToString(CultureInfo.InvariantCulture);
            ret.PushScan = this.m_Push.ToString(CultureInfo.InvariantCulture);
            ret.NetWorkFax = this.m_NetworkFax.ToString(CultureInfo.InvariantCulture);
            return ret;
        }

        /// <summary>
        /// ScanTypeAccount から値を取得する為、ScanTypeAccount のインスタンスを引数に取ります。
        /// </summary>
        /// <param name="source">ScanTypeAccount のインスタンス</param>
        public void Parse(ScanTypeAccount source)
        {
            if (source == null) throw new SDKLibraryArgumentNullException("source");
            // A null field keeps the current value. Fields are parsed one by one, so a non-numeric
            // PushScan throws a FormatException after m_Pull has already been set.
            if (source.PullScan != null) this.m_Pull = decimal.Parse(source.PullScan, CultureInfo.InvariantCulture);
            if (source.PushScan != null) this.m_Push = decimal.Parse(source.PushScan, CultureInfo.InvariantCulture);
            if (source.NetWorkFax != null) this.m_NetworkFax = decimal.Parse(source.NetWorkFax, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// プロパティ Pull の取得・設定を行います。
        /// </summary>
        public decimal Pull
        {
            get { return this.m_Pull; }
            set { this.m_Pull = value; }
        }

        /// <summary>
        /// プロパティ Push の取得・設定を行います。
        /// </summary>
        public decimal Push
        {
            get { return this.m_Push; }
            set { this.m_Push = value; }
        }

        /// <summary>
        /// プロパティ NetworkFax の取得・設定を行います。
        /// </summary>
        public decimal NetworkFax
        {
            get { return this.m_NetworkFax; }
            set { this.m_NetworkFax = value; }
        }
    }
}
