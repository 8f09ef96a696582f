/*
 * Base class for scan document charges. It keeps the scan kind, a numeric ID, the color, the
 * document count and the amount, and converts the shared fields to and from
 * ReqNotifyCounterNS.ScanDocumentCharge. Subclasses fix the ScanType in their constructors and
 * override both virtual methods, calling the base and then handling their own extra field. The
 * kind is neither written by ToScanDocumentCharge nor read by Parse; it is decided by which
 * subclass is created.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using System.Globalization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public abstract class ScanDocumentCharge
    {
        private ScanType m_Type;
        private int m_ID;
        private ScanChargeColorType m_Color;
        private long m_DocumentCount;
        private decimal m_Charge;

        public ScanDocumentCharge(ScanType type, int id)
        {
            m_Type = type;
            m_ID = id;
            m_Color = ScanChargeColorType.NotSpecified;
            m_DocumentCount = 0;
            m_Charge = 0;
        }

        public ScanDocumentCharge(ScanType type)
            : this(type, 0)
        {
        }

        public virtual DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge ToScanDocumentCharge()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge document = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge();
            
            // The ID travels in the Code field as a decimal integer string.
            document.Code = m_ID.ToString();
            document.ScanColorType = ((int)m_Color).ToString();
            document.DocumentCount = m_DocumentCount.ToString();
            document.Charge = m_Charge.ToString(CultureInfo.InvariantCulture);
            
            return document;
        }

        public virtual void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // A null Code keeps the current ID. A present non-integer Code, however, makes
            // int.Parse throw instead of falling back, unlike the color code below.
            if (source.Code != null)
            {
                m_ID = int.Parse(source.Code);
            }
            // A color code that is unreadable or not a defined member becomes NotSpecified; a null
            // one keeps the current color.
            if (source.ScanColorType != null)
            {
                int value;
                if (int.TryParse(source.ScanColorType, out value))
                {
                    if (!Enum.IsDefined(typeof(ScanChargeColorType), value))
                    {
                        m_Color = ScanChargeColorType.NotSpecified;
                    }
                    else
                    {
                        m_Color = (ScanChargeColorType)value;
                    }
                }
                else
                {
                    m_Color = ScanChargeColorType.NotSpecified;
                }
            }
            // Count and amount are required and throw on null or non-numeric text, after ID and
            // color have already been updated.
            m_DocumentCount = long.Parse(source.DocumentCount);
            m_Charge = decimal.Parse(source.Charge, CultureInfo.InvariantCulture);
        }

        public ScanType Type
        {
            get
            {
                return m_Type;
            }
        }
        
        public int ID
        {
            get
            {
                return m_ID;
            }
        }

        public ScanChargeColorType Color
        {
            get
            {
                return m_Color;
            }
        }
        
        public long DocumentCount
        {
            get
            {
                return m_DocumentCount;
            }
        }
        
        public decimal Charge
        {
            get
            {
                return m_Charge;
            }
        }
    }
}
