/*
 * Holds copy-job charge settings and maps them to and from the interface-layer CopyMap. The
 * settings are per-document-size entries, general-document entries, finishing charges and an
 * Enabled flag. ToCopyMap writes each document list only when it has entries and always includes
 * the finishing account. Parse reads a CopyMap into the existing collections and turns Enabled on
 * when either list carries data. The constructor creates both collections and the finishing
 * object, and they are exposed read-only, so callers add entries through the collections
 * themselves.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using CopyMap = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.CopyMap;
using DocumentAccountList = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccountList;
using GeneralDocumentAccountList = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccountList;
using FinishUpAccount = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FinishUpAccountNS.FinishUpAccount;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// Copy charge settings
    /// </summary>
    public class CopyChargeSetting
    {
        /// <summary>
        /// False on construction; Parse only ever sets it to true, and ToCopyMap does not read it,
        /// so it is kept apart from the mapped data.
        /// </summary>
        private bool m_Enabled;
        private DocumentChargeSettingCollection m_Documents;
        private FinishUpChargeSetting m_FinishUp;
        private GeneralDocumentChargeSettingCollection m_GeneralDocuments;

        /// <summary>
        /// Constructor
        /// </summary>
        public CopyChargeSetting() : base()
        {
            m_Enabled = false;
            m_Documents = new DocumentChargeSettingCollection();
            m_GeneralDocuments = new GeneralDocumentChargeSettingCollection();
            m_FinishUp = new FinishUpChargeSetting();
        }

        /// <summary>
        /// Convert to CopyMap
        /// </summary>
        /// <returns>Appliance information</returns>
        public CopyMap ToCopyMap()
        {
            CopyMap status = new CopyMap();
            // An empty collection produces no DocumentAccountList at all, leaving the CopyMap's
            // property at its default instead of an empty list.
            if(m_Documents != null && m_Documents.Count > 0)
            {
                status.DocumentAccountList = new DocumentAccountList();
                foreach(DocumentChargeSetting setting in m_Documents)
                {
                    status.DocumentAccountList.Add(setting.ToDocumentAccount());
                }
            }
            if(m_GeneralDocuments != null && m_GeneralDocuments.Count > 0)
            {
                status.GeneralDocumentAccountList = new GeneralDocumentAccountList();
                foreach(GeneralDocumentChargeSetting setting in m_GeneralDocuments)
                {
                    status.GeneralDocumentAccountList.Add(setting.ToGeneralDocumentAccount());
                }
            }
            // m_FinishUp is assigned only in the constructor and has no setter, so ToCopyMap
            // writes the finishing account whenever that field is non-null.
            if(m_FinishUp != null)
            {
                status.FinishUpAccount = m_FinishUp.ToFinishUpAccount();
            }
            return status;
        }

        /// <summary>
        /// Perform parsing
        /// </summary>
        /// <param name="source">Copy charge setting source</param>
        public void Parse(CopyMap source)
        {
            if(source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }
            // ArraySize is compared as a string, so only the exact text "0" marks an empty list; a
            // null list or a null DocumentAccount array is skipped the same way.
            if(source.DocumentAccountList != null && source.DocumentAccountList.DocumentAccount != null && source.DocumentAccountList.ArraySize != "0")
            {
                // Entries in either list turn Enabled on; when both lists are absent, Enabled
                // keeps its current value rather than being reset.
                m_Enabled = true;
                foreach(IF.Common.DocumentAccountListNS.DocumentAccount documentSetting in source.DocumentAccountList.DocumentAccount)
                {
                    // Each entry is parsed into a new setting and appended. Existing entries are
                    // not cleared, so parsing two CopyMaps into one instance accumulates both
                    // sets.
                    DocumentChargeSetting target = new DocumentChargeSetting();
                    target.Parse(documentSetting);
                    m_Documents.Add(target);
                }
            }
            if(source.GeneralDocumentAccountList != null && source.GeneralDocumentAccountList.GeneralDocumentAccount != null && source.GeneralDocumentAccountList.ArraySize != "0")
            {
                m_Enabled = true;
                foreach(IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount generalDocumentSetting in source.GeneralDocumentAccountList.GeneralDocumentAccount)
                {
                    GeneralDocumentChargeSetting target = new GeneralDocumentChargeSetting();
                    target.Parse(generalDocumentSetting);
                    m_GeneralDocuments.Add(target);
                }
            }
            // A missing FinishUpAccount leaves the current finishing charges in place, which are
            // zero on a fresh instance.
            if(source.FinishUpAccount != null)
            {
                m_FinishUp.Parse(source.FinishUpAccount);
            }
        }

        /// <summary>
        /// Gets or sets whether active
        /// </summary>
        public bool Enabled
        {
            set
            {
                m_Enabled = value;
            }
            get
            {
                return m_Enabled;
            }
        }

        /// <summary>
        /// Charge settings Document
        /// </summary>
        public DocumentChargeSettingCollection Documents
        {
            get
            {
                return m_Documents;
            }
        }

        /// <summary>
        /// Charge settings General Document
        /// </summary>
        public GeneralDocumentChargeSettingCollection GeneralDocuments
        {
            get
            {
                return m_GeneralDocuments;
            }
        }

        /// <summary>
        /// Charge setting After Treatment
        /// </summary>
        public FinishUpChargeSetting FinishUp
        {
            get
            {
                return m_FinishUp;
            }
        }
    }
}
