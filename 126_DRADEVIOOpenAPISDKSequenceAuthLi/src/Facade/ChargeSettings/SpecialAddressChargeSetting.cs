using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// /SpecialAddressAccount のリストのデータを扱います。
    /// </summary>
    public class SpecialAddressChargeSetting
    {
        /// <summary>
        /// SpecialAddressID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// Accounting
        /// </summary>
        private decimal m_Charge;

        /// <summary>
        /// m_ID と m_Charge を指定して初期化します。
        /// </summary>
        /// <param name="id">SpecialAddressID</param>
        /// <param name="crecit">Charge</param>
        public SpecialAddressChargeSetting(int id, decimal crecit)
        {
            // The charge is stored as given, with no range check, so negative values are kept.
            this.m_ID = id;
            this.m_Charge = crecit;
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public SpecialAddressChargeSetting()
            : this(0, 0)
        { }

        /// <summary>
        /// インスタンスをクローンします。
        /// </summary>
        /// <returns>クローン</returns>
        public SpecialAddressChargeSetting Clone()
        {
            // Both fields are value types, so the clone is independent of the original.
            SpecialAddressChargeSetting ret = new SpecialAddressChargeSetting();
            ret.ID = this.m_ID;
            ret.Charge = this.m_Charge;
            return ret;
        }

        /// <summary>
        /// 値を SpecialAddressAccount 形式に変換する為、SpecialAddressAccount のインスタンスを生成して返します。
        /// </summary>
        /// <returns>SpecialAddressAccount のインスタンス</returns>
        public SpecialAddressAccount ToSpecialAddressAccount()
        {
            SpecialAddressAccount ret = new SpecialAddressAccount();
            // The ID uses current-culture formatting, while the charge uses invariant culture so
            // that a decimal point is always '.'.
            ret.ID = this.m_ID.ToString();
            ret.Account = this.m_Charge.ToString(CultureInfo.InvariantCulture);

            return ret;
        }

        /// <summary>
        /// SpecialAddressAccount から値を取得する為、SpecialAddressAccount のインスタンスを引数に取ります。
        /// </summary>
        /// <param name="source">SpecialAddressAccount のインスタンス</param>
        public void Parse(SpecialAddressAccount source)
        {
            if (source == null) throw new SDKLibraryArgumentNullException("source");
            // A null ID or Account keeps the current value; text that does not parse throws.
            if (source.ID != null) this.m_ID = int.Parse(source.ID);
            if (source.Account != null) this.m_Charge = decimal.Parse(source.Account, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// プロパティ ID を取得・設定を行います。
        /// </summary>
        public int ID
        {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        /// <summary>
        /// プロパティ Charge を取得・設定を行います。
        /// </summary>
        public decimal Charge
        {
            get { return this.m_Charge; }
            set { this.m_Charge = value; }
        }
    }
}
