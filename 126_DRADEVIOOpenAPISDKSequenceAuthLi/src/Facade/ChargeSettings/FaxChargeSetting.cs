/*
 * Holds fax charge settings and maps them to and from the interface-layer FaxMap. The settings are
 * per-document-size entries, connection and communication charges as decimals, and an Enabled
 * flag. Decimal values travel as strings formatted and parsed with the invariant culture, so the
 * text does not depend on the machine's regional settings. Parse fills the existing collection and
 * fields, and ToFaxMap reads them back out.
 */
using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using FaxMap = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap;
using FaxDocumentAccount = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount;
using FaxDocumentAccountList = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccountList;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// FAX charge settings
    /// </summary>
    public class FaxChargeSetting
    {
        /// <summary>
        /// Parse sets this to true only when the incoming document list has entries; ToFaxMap does
        /// not read it.
        /// </summary>
        private bool m_Enabled;
        private FaxDocumentChargeSettingCollection m_Documents;
        /// <summary>
        /// Both charges start at zero, and ToFaxMap always writes them, so an untouched instance
        /// produces "0" for each.
        /// </summary>
        private decimal m_Connect;
        private decimal m_Communication;

        /// <summary>
        /// Constructor
        /// </summary>
        public FaxChargeSetting() : base()
        {
            m_Enabled = false;
            m_Documents = new FaxDocumentChargeSettingCollection();
            m_Connect = 0;
            m_Communication = 0;
        }

        /// <summary>
        /// Convert to FaxMap
        /// </summary>
        /// <returns>Conversion to FaxMap</returns>
        public FaxMap ToFaxMap()
        {
            FaxMap status = new FaxMap();
            // An empty collection leaves FaxDocumentAccountList unset rather than sending an empty
            // list.
            if(m_Documents != null && m_Documents.Count > 0)
            {
                status.FaxDocumentAccountList = new FaxDocumentAccountList();
                foreach(FaxDocumentChargeSetting setting in m_Documents)
                {
                    status.FaxDocumentAccountList.Add(setting.ToFaxDocumentAccount());
                }
            }
            // Invariant formatting uses a dot separator and keeps the decimal's scale, so 12.50m
            // becomes "12.50" and 3m becomes "3".
            status.ConnectAccount = m_Connect.ToString(CultureInfo.InvariantCulture);
            status.CommunicationAccount = m_Communication.ToString(CultureInfo.InvariantCulture);
            return status;
        }

        /// <summary>
        /// Perform parsing
        /// </summary>
        /// <param name="source">FAX charge setting source</param>
        public void Parse(FaxMap source)
        {
            if(source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }
            // Only the exact string "0" counts as an empty ArraySize. Entries are appended to any
            // already in the collection, so repeated parsing accumulates them.
            if(source.FaxDocumentAccountList != null && source.FaxDocumentAccountList.FaxDocumentAccount != null && source.FaxDocumentAccountList.ArraySize != "0")
            {
                m_Enabled = true;
                foreach(FaxDocumentAccount documentSetting in source.FaxDocumentAccountList.FaxDocumentAccount)
                {
                    FaxDocumentChargeSetting target = new FaxDocumentChargeSetting();
                    target.Parse(documentSetting);
                    m_Documents.Add(target);
                }
            }
            if(source.ConnectAccount != null)
            {
                // Invariant parsing reads "12.5" as twelve and a half on any machine. A
                // non-numeric string throws FormatException, while a null charge keeps the current
                // value.
                m_Connect = decimal.Parse(source.ConnectAccount, CultureInfo.InvariantCulture);
            }
            if(source.CommunicationAccount != null)
            {
                m_Communication = decimal.Parse(source.CommunicationAccount, CultureInfo.InvariantCulture);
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
        public FaxDocumentChargeSettingCollection Documents
        {
            get
            {
                return m_Documents;
            }
        }

        /// <summary>
        /// Connected in the charge settings
        /// </summary>
        public decimal Connect
        {
            set
            {
                m_Connect = value;
            }
            get
            {
                return m_Connect;
            }
        }

        /// <summary>
        /// Charge settings Communication charge
        /// </summary>
        public decimal Communication
        {
            set
            {
                m_Communication = value;
            }
            get
            {
                return m_Communication;
            }
        }
    }
}
