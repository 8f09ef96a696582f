/*
 * Holds the print charge settings and converts them to and from a PrintMap. Parse fills the
 * document, general document and special-address collections and the finishing object from the
 * map's account lists, and ToPrintMap builds a new map from them. Each collection element converts
 * itself through its own Parse and To method, so this class only walks the lists. The collections
 * and the finishing object are created once in the constructor and reused, so Parse appends to
 * them rather than replacing them. Enabled sits alongside them but is never written into the map.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FinishUpAccountNS;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// /AccountMap のデータを扱います。
    /// </summary>
    public class PrintChargeSetting
    {
        /// <summary>
        /// Enabled
        /// </summary>
        private bool m_Enabled;

        /// <summary>
        /// 部数とサイズによって課金設定を行うコレクション
        /// </summary>
        private DocumentChargeSettingCollection m_Documents;

        /// <summary>
        /// 部数とサイズによって課金設定を行うコレクション
        /// </summary>
        private GeneralDocumentChargeSettingCollection m_GeneralDocuments;

        /// <summary>
        /// 特殊宛先による課金設定を行うコレクション
        /// </summary>
        private SpecialAddressChargeSettingCollection m_SpecialAddresses;

        /// <summary>
        /// ファイリング課金機能を行うオブジェクト
        /// </summary>
        private FinishUpChargeSetting m_FinishUp;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public PrintChargeSetting()
        {
            // Every member starts non-null, so Parse can call Add and m_FinishUp.Parse without
            // checks; only GeneralDocuments has a setter, so it is the one member a caller can
            // replace afterwards.
            this.m_Enabled = false;
            this.m_Documents = new DocumentChargeSettingCollection();
            this.m_GeneralDocuments = new GeneralDocumentChargeSettingCollection();
            this.m_SpecialAddresses = new SpecialAddressChargeSettingCollection();
            this.m_FinishUp = new FinishUpChargeSetting();
        }

        /// <summary>
        /// 値を PrintMap 形式に変換する為、PrintMap のインスタンスを生成して返します。
        /// </summary>
        /// <returns>PrintMap のインスタンス</returns>
        public PrintMap ToPrintMap()
        {
            PrintMap ret = new PrintMap();
            // An empty collection leaves ret.DocumentAccountList null rather than an empty list,
            // so zero entries and no list both come out as null in the map; the same holds for the
            // other two lists below.
            if (this.m_Documents != null && this.m_Documents.Count > 0)
            {
                ret.DocumentAccountList = new DocumentAccountList();
                foreach (DocumentChargeSetting setting in this.m_Documents)
                {
                    ret.DocumentAccountList.Add(setting.ToDocumentAccount());
                }
            }
            // The check reads through the GeneralDocuments property, which returns the same field
            // the loop then walks.
            if (this.GeneralDocuments != null && this.m_GeneralDocuments.Count > 0)
            {
                ret.GeneralDocumentAccountList = new GeneralDocumentAccountList();
                foreach (GeneralDocumentChargeSetting setting in this.m_GeneralDocuments)
                {
                    ret.GeneralDocumentAccountList.Add(setting.ToGeneralDocumentAccount());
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
            // m_FinishUp has no setter and is created in the constructor, so the map gets a
            // FinishUpAccount on every call, even when the finishing values are still their
            // defaults.
            if (this.m_FinishUp != null)
            {
                ret.FinishUpAccount = this.m_FinishUp.ToFinishUpAccount();
            }
            return ret;
        }

        /// <summary>
        /// PrintMap から値を取得する為、PrintMap のインスタンスを引数に取ります。
        /// </summary>
        /// <param name="source">PrintMap のインスタンス</param>
        public void Parse(PrintMap source)
        {
            // A null map is rejected up front; every later check guards the nested lists, so a map
            // with no lists leaves this instance unchanged.
            if (source == null) throw new SDKLibraryArgumentNullException("source");
            // ArraySize is compared as a string, so only the exact text "0" skips a present array;
            // any other value, including null, lets the loop run. Entries are appended to whatever
            // m_Documents already holds, so parsing twice into one instance keeps the earlier
            // entries.
            if (source.DocumentAccountList != null && source.DocumentAccountList.DocumentAccount != null && source.DocumentAccountList.ArraySize != "0")
            {
                // Enabled becomes true when either document list has entries; Parse never sets it
                // to false, so a value set before Parse survives when both lists are absent.
                this.m_Enabled = true;
                foreach (DocumentAccount document in source.DocumentAccountList.DocumentAccount)
                {
                    DocumentChargeSetting documents = new DocumentChargeSetting();
                    documents.Parse(document);
                    m_Documents.Add(documents);
                };
            }
            if (source.GeneralDocumentAccountList != null && source.GeneralDocumentAccountList.GeneralDocumentAccount != null && source.GeneralDocumentAccountList.ArraySize != "0")
            {
                this.m_Enabled = true;
                foreach (GeneralDocumentAccount document in source.GeneralDocumentAccountList.GeneralDocumentAccount)
                {
                    GeneralDocumentChargeSetting generalDocuments = new GeneralDocumentChargeSetting();
                    generalDocuments.Parse(document);
                    m_GeneralDocuments.Add(generalDocuments);
                };
            }
            // Special addresses do not touch Enabled: a map holding only special-address entries
            // parses with Enabled left as it was.
            if (source.SpecialAddressAccountList != null && source.SpecialAddressAccountList.SpecialAddressAccount != null  && source.SpecialAddressAccountList.ArraySize != "0")
            {
                foreach (SpecialAddressAccount specialAddress in source.SpecialAddressAccountList.SpecialAddressAccount)
                {
                    SpecialAddressChargeSetting specialAddresses = new SpecialAddressChargeSetting();
                    specialAddresses.Parse(specialAddress);
                    m_SpecialAddresses.Add(specialAddresses);
                }
            }
            // The existing finishing object is filled in place rather than replaced, so a
            // reference taken earlier from FinishUp sees the parsed values.
            if (source.FinishUpAccount != null)
            {
                this.m_FinishUp.Parse(source.FinishUpAccount);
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
        public DocumentChargeSettingCollection Documents
        {
            get { return this.m_Documents; }
        }

        /// <summary>
        /// プロパティ GeneralDocuments を取得・設定します。
        /// </summary>
        public GeneralDocumentChargeSettingCollection GeneralDocuments
        {
            get { return this.m_GeneralDocuments; }
            set { this.m_GeneralDocuments = value; }
        }

        /// <summary>
        /// プロパティ SpecialAddreesses を取得します。
        /// </summary>
        public SpecialAddressChargeSettingCollection SpecialAddresses
        {
            get { return this.m_SpecialAddresses; }
        }

        /// <summary>
        /// プロパティ FinishUp を取得します。
        /// </summary>
        public FinishUpChargeSetting FinishUp
        {
            get { return this.m_FinishUp; }
        }
    }
}
