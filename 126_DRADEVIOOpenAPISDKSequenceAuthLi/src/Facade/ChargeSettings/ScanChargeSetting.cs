/*
 * Holds the scan charge settings and converts them to and from a ScanMap. Parse turns each
 * ScanDocumentAccount and SpecialAddressAccount into a ScanDocumentChargeSetting or
 * SpecialAddressChargeSetting and appends it, and ToScanMap builds a new map from the two
 * collections. Each element converts itself, so this class only walks the lists. Enabled is not
 * part of the map, and Parse can only raise it.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// /AccountMap のデータを扱います。
    /// </summary>
    public class ScanChargeSetting
    {
        /// <summary>
        /// Enabled
        /// </summary>
        private bool m_Enabled;

        /// <summary>
        /// 宛先の課金設定を行うコレクション
        /// </summary>
        private ScanDocumentChargeSettingCollection m_Documents;

        /// <summary>
        /// 特殊宛先による課金設定を行うコレクション
        /// </summary>
        private SpecialAddressChargeSettingCollection m_SpecialAddresses;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ScanChargeSetting()
        {
            // Both collections are created here and have no setters, so they stay non-null for the
            // life of the instance and Parse can add to them directly.
            this.m_Enabled = false;
            this.m_Documents = new ScanDocumentChargeSettingCollection();
            this.m_SpecialAddresses = new SpecialAddressChargeSettingCollection();
        }

        
        /// <summary>
        /// 値を ScanMap 形式に変換する為、ScanMap のインスタンスを生成して返します。
        /// </summary>
        /// <returns>ScanMap のインスタンス</returns>
        public ScanMap ToScanMap()
        {
            ScanMap ret = new ScanMap();
            // An empty collection leaves the matching list in the map null instead of an empty
            // list; the special-address block below follows the same rule.
            if (this.m_Documents != null && this.m_Documents.Count > 0)
            {
                ret.ScanDocumentAccountList = new ScanDocumentAccountList();
                foreach (ScanDocumentChargeSetting document in this.m_Documents)
                {
                    ret.ScanDocumentAccountList.Add(document.ToScanDocumentAccount());
                }
            }
            if (this.m_SpecialAddresses != null && this.m_SpecialAddresses.Count > 0)
            {
                ret.SpecialAddressAccountList = new SpecialAddressAccountList();
                foreach (SpecialAddressChargeSetting setting in this.m_SpecialAddresses)
                {
                    ret.SpecialAddressAccountList.Add(setting.ToSpecialAddressAccount());
                }
            }
            
            return ret;
        }

        /// <summary>
        /// ScanMap から値を取得する為、ScanMap のインスタンスを引数に取ります。
        /// </summary>
        /// <param name="source">ScanMap のインスタンス</param>
        public void Parse(ScanMap source)
        {
            // A null map throws; absent lists inside it are skipped, leaving this instance as it
            // was.
            if (source == null) throw new SDKLibraryArgumentNullException("source");
            // ArraySize is compared as text, so only exactly "0" skips a present array. Entries
            // are appended to the existing collection, so parsing twice into one instance keeps
            // both sets of entries.
            if (source.ScanDocumentAccountList != null && source.ScanDocumentAccountList.ScanDocumentAccount != null && source.ScanDocumentAccountList.ArraySize != "0")
            {
                // Only scan document entries set Enabled to true, and Parse never clears it.
                this.m_Enabled = true;
                foreach (ScanDocumentAccount document in source.ScanDocumentAccountList.ScanDocumentAccount)
                {
                    ScanDocumentChargeSetting documents = new ScanDocumentChargeSetting();
                    documents.Parse(document);
                    m_Documents.Add(documents);
                };
            }
            // Special-address entries leave Enabled untouched, so a map with only these entries
            // parses with Enabled unchanged.
            if (source.SpecialAddressAccountList != null && source.SpecialAddressAccountList.SpecialAddressAccount != null && source.SpecialAddressAccountList.ArraySize != "0")
            {
                foreach (SpecialAddressAccount specialAddress in source.SpecialAddressAccountList.SpecialAddressAccount)
                {
                    SpecialAddressChargeSetting specialAddresses = new SpecialAddressChargeSetting();
                    specialAddresses.Parse(specialAddress);
                    m_SpecialAddresses.Add(specialAddresses);
                }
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
        /// プロパティ Documents を取得します。
        /// </summary>
        public ScanDocumentChargeSettingCollection Documents
        {
            get { return this.m_Documents; }            
        }

        /// <summary>
        /// プロパティ SpecialAddreesses を取得します。
        /// </summary>
        public SpecialAddressChargeSettingCollection SpecialAddresses
        {
            get { return this.m_SpecialAddresses; }
        }
    }
}
