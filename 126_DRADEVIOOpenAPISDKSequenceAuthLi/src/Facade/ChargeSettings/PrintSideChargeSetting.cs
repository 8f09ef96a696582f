/*
 * Holds the simplex and duplex charge for one print side and converts it to and from a
 * PrintSideAccount, whose values travel as strings. Both directions use the invariant culture, so
 * a charge of 1.5 is written as "1.5" and read back as 1.5 whatever the thread's culture is.
 */
using System.Globalization;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintSideAccountNS;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// /PrintAccount/PrintAccountSum/PrintSideAccount のデータを扱います。
    /// </summary>
    public class PrintSideChargeSetting
    {
        /// <summary>
        /// Simplex
        /// </summary>
        private decimal m_Simplex;

        /// <summary>
        /// Duplex
        /// </summary>
        private decimal m_Duplex;

        
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public PrintSideChargeSetting()
        {
            this.m_Simplex = 0;
            this.m_Duplex = 0;
        }

        /// <summary>
        /// インスタンスをクローンします。
        /// </summary>
        /// <returns>クローン</returns>
        public PrintSideChargeSetting Clone()
        {
            // The new instance gets copies of both decimals, so changing the clone leaves this one
            // untouched.
            PrintSideChargeSetting ret = new PrintSideChargeSetting();
            ret.Simplex = this.m_Simplex;
            ret.Duplex = this.m_Duplex;
            return ret;
        }

        /// <summary>
        /// 値を PrintSideAccount 形式に変換する為、PrintSideAccount のインスタンスを生成して返します。
        /// </summary>
        /// <returns>PrintSideAccount のインスタンス</returns>
        public PrintSideAccount ToPrintSideAccount()
        {
            PrintSideAccount ret = new PrintSideAccount();
            ret.Simplex = this.m_Simplex.ToString(CultureInfo.InvariantCulture);
            ret.Duplex = this.m_Duplex.ToString(CultureInfo.InvariantCulture);
            return ret;
        }

        /// <summary>
        ///  PrintSideAccount から値を取得する為、PrintSideAccount のインスタンスを引数に取ります。
        /// </summary>
        /// <param name="source"> PrintSideAccount のインスタンス</param>
        public void Parse(PrintSideAccount source)
        {
            if (source == null) throw new SDKLibraryArgumentNullException("source");
            // A null string keeps the current value, so an account with only Duplex set changes
            // only m_Duplex. A non-numeric string makes decimal.Parse throw a FormatException;
            // since Simplex is parsed first, a bad Duplex leaves m_Simplex already updated.
            if (source.Simplex != null) this.m_Simplex = decimal.Parse(source.Simplex, CultureInfo.InvariantCulture);
            if (source.Duplex != null) this.m_Duplex = decimal.Parse(source.Duplex, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// プロパティ m_Simplex の取得・設定を行います。
        /// </summary>
        public decimal Simplex
        {
            get { return this.m_Simplex; }
            set { this.m_Simplex = value; }
        }

        /// <summary>
        /// プロパティ m_Duplex の取得・設定を行います。
        /// </summary>
        public decimal Duplex
        {
            get { return this.m_Duplex; }
            set { this.m_Duplex = value; }
        }
    }
}
