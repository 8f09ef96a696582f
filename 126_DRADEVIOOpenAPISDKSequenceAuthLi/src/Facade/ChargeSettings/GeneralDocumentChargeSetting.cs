using System;
using System.Collections;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using GeneralDocumentAccount = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// General Collection settings document charging
    /// </summary>
    public class GeneralDocumentChargeSettingCollection : CollectionBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralDocumentChargeSettingCollection() : base()
        {
        }

        /// <summary>
        /// Charge settings Add General Document
        /// </summary>
        /// <param name="documentAccount">Charge settings General Document</param>
        /// <returns>Index is added No charges set to General Document</returns>
        public int Add(GeneralDocumentChargeSetting documentAccount)
        {
            // Duplicate IDs are not rejected, and lookup returns the first entry that matches.
            return List.Add(documentAccount);
        }

        /// <summary>
        /// No General Document charge settings
        /// </summary>
        public GeneralDocumentChargeSetting this[int documentSizeID]
        {
            // The indexer takes a document size ID and returns null when none matches, not an
            // out-of-range exception.
            get
            {
                foreach(GeneralDocumentChargeSetting documentAccount in List)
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
    ///Charge setting General Document without
    /// </summary>
    public class GeneralDocumentChargeSetting
    {
        private int m_ID;
        /// <summary>
        /// The colour setting has a public setter, so it may be null; conversion then leaves
        /// ColorTypeAccount unset.
        /// </summary>
        private ColorChargeSetting m_Color;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">General Document id</param>
        public GeneralDocumentChargeSetting(int id)
            : base()
        {
            m_ID = id;
            m_Color = new ColorChargeSetting();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralDocumentChargeSetting() : this(0)
        {
        }

        /// <summary>
        /// Convert to GeneralDocumentAccount
        /// </summary>
        /// <returns>Conversion to GeneralDocumentAccount</returns>
        public GeneralDocumentAccount ToGeneralDocumentAccount()
        {
            GeneralDocumentAccount status = new GeneralDocumentAccount();
            status.ID = m_ID.ToString();
            if(m_Color != null)
            {
                status.ColorTypeAccount = m_Color.ToColorTypeAccount();
            }
            return status;
        }

        /// <summary>
        /// Perform parsing
        /// </summary>
        /// <param name="source">General Documet charge settings source</param>
        public void Parse(GeneralDocumentAccount source)
        {
            if(source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }
            if(source.ID != null)
            {
                m_ID = int.Parse(source.ID);
            }
            // Unlike the document setting, a missing colour account keeps the current colour
            // charges rather than clearing them; if the colour setting was set to null, this line
            // throws.
            if(source.ColorTypeAccount != null)
            {
                m_Color.Parse(source.ColorTypeAccount);
            }
        }

        /// <summary>
        ///	General Document id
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
        /// Color charging of General Document settings
        /// </summary>
        public ColorChargeSetting Color
        {
            set
            {
                m_Color = value;
            }
            get
            {
                return m_Color;
            }
        }
    }
}
