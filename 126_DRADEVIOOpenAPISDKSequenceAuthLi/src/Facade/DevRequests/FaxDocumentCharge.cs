/*
 * Represents one fax document line (horizontal and vertical size, resolution, document count and
 * amount) and converts it to and from the string-typed ReqNotifyCounterNS.FaxDocument record.
 * Sizes and count go out as integer strings and the amount in invariant culture. Parse reads them
 * back; FaxChargeInfo calls it for every entry of a received list.
 */
using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class FaxDocumentCharge
    {
        private long m_Horizontal;
        private long m_Vertical;
        private ResolutionType m_Resolution;
        private long m_DocumentCount;
        private decimal m_Charge;
        
        public FaxDocumentCharge()
        {
            m_Horizontal = 0;
            m_Vertical = 0;
            m_Resolution = ResolutionType.Standard;
            m_DocumentCount = 0;
            m_Charge = 0;
        }
        
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument ToFaxDocument()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument document = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument();
            
            document.X = m_Horizontal.ToString();
            document.Y = m_Vertical.ToString();
            // The resolution is sent as its underlying integer value.
            document.Resolution = ((int)m_Resolution).ToString();
            document.DocumentCount = m_DocumentCount.ToString();
            document.Charge = m_Charge.ToString(CultureInfo.InvariantCulture);
            
            return document;
        }

        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // X, Y, DocumentCount and Charge are required: long.Parse and decimal.Parse throw on a
            // null or non-numeric string.
            m_Horizontal = long.Parse(source.X);
            m_Vertical = long.Parse(source.Y);
            // A null resolution keeps the Standard default. An unreadable or undefined code maps
            // to Undefined, not Standard, so a bad code stays distinguishable from a missing one.
            if (source.Resolution != null)
            {
                int value;
                if (int.TryParse(source.Resolution, out value))
                {
                    if (!Enum.IsDefined(typeof(ResolutionType), value))
                    {
                        m_Resolution = ResolutionType.Undefined;
                    }
                    else
                    {
                        m_Resolution = (ResolutionType)value;
                    }
                }
                else
                {
                    m_Resolution = ResolutionType.Undefined;
                }
            }
            m_DocumentCount = long.Parse(source.DocumentCount);
            m_Charge = decimal.Parse(source.Charge, CultureInfo.InvariantCulture);
        }

        public long Horizontal
        {
            get
            {
                return m_Horizontal;
            }
        }
        public long Vertical
        {
            get
            {
                return m_Vertical;
            }
        }
        public ResolutionType Resolution
        {
            get
            {
                return m_Resolution;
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
