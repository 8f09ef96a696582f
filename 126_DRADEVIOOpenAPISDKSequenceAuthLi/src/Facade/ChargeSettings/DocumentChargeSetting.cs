using System;
using System.Collections;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using DocumentAccount = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// Charge settings Collection Document
    /// </summary>
    public class DocumentChargeSettingCollection : CollectionBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentChargeSettingCollection() : base()
        {
        }

        /// <summary>
        /// Charge settings Add Document
        /// </summary>
        /// <param name="documentAccount">Charge settings Document</param>
        /// <returns>The index of the charge settings has been added to the Document</returns>
        public int Add(DocumentChargeSetting documentAccount)
        {
            // Returns the zero-based position reported by the underlying list; duplicate IDs are
            // accepted.
            return List.Add(documentAccount);
        }

        /// <summary>
        /// Document charge settings
        /// </summary>
        public DocumentChargeSetting this[int documentSizeID]
        {
            // The indexer takes a document size ID, not a position. It scans the list in order and
            // returns the first entry whose ID matches, or null if none does. For example, with
            // entries added with IDs 5 then 3, this[3] returns the second entry and this[0]
            // returns null.
            get
            {
                foreach(DocumentChargeSetting documentAccount in List)
                {
                    if(documentAccount.ID == documentSizeID)
                    {
                        return documentAccount;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Charge settings Document
    /// </summary>
    public class DocumentChargeSetting
    {
        private int m_ID;
        private PaperTypeCollection m_Papers;
        private ColorChargeSetting m_Color;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Document id</param>
        public DocumentChargeSetting(int id)
            : base()
        {
            m_ID = id;
            m_Papers = new PaperTypeCollection();
            m_Color = new ColorChargeSetting();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentChargeSetting() : this(0)
        {
        }

        /// <summary>
        /// Convert to DocumentAccount
        /// </summary>
        /// <returns>Conversion to DocumentAccount</returns>
        public DocumentAccount ToDocumentAccount()
        {
            DocumentAccount status = new DocumentAccount();
            status.ID = m_ID.ToString();
            // Papers are written only when there is at least one; otherwise MediaInfoList stays at
            // the DocumentAccount default.
            if (m_Papers != null && m_Papers.Count > 0)
            {
                status.MediaInfoList = new IF.Common.MediaInfoListNS.MediaInfoList();
                foreach(PaperType paper in m_Papers)
                {
                    status.MediaInfoList.Add(PaperConverter.ToMediaInfo(paper));
                }
            }
            if(m_Color != null)
            {
                status.ColorTypeAccount = m_Color.ToColorTypeAccount();
            }
            return status;
        }

        /// <summary>
        /// Perform parsing
        /// </summary>
        /// <param name="source">Document charge setting source</param>
        public void Parse(DocumentAccount source)
        {
            if(source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }
            if (source.ID != null)
            {
                // int.Parse throws FormatException for a non-numeric ID; a null ID leaves the
                // existing value, which is 0 after the parameterless constructor.
                m_ID = int.Parse(source.ID);
            }
            // As in CopyChargeSetting, only the literal ArraySize "0" counts as empty. Converted
            // papers are appended to any already in the list.
            if (source.MediaInfoList != null && source.MediaInfoList.MediaInfo != null && source.MediaInfoList.ArraySize != "0")
            {
                foreach (IF.Common.MediaInfoNS.MediaInfo mediaInfo in source.MediaInfoList.MediaInfo)
                {
                    m_Papers.Add(PaperConverter.ToPaperType(mediaInfo));
                }
            }
            if(source.ColorTypeAccount != null)
            {
                m_Color.Parse(source.ColorTypeAccount);
            }
            else
            {
                m_Color = null;
            }
        }

        /// <summary>
        /// Document id
        /// </summary>
        public int ID
        {
            set
            {
                m_ID = value;
            }
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// Document settings Paper
        /// </summary>
        public PaperTypeCollection Papers
        {
            get
            {
                return m_Papers;
            }
        }

        /// <summary>
        /// Color charging of Document settings
        /// </summary>
        public ColorChargeSetting Color
        {
            get
            {
                return m_Color;
            }
        }
    }
}
