using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class DocumentCharge
    {
        private PaperSizeType m_Size;
        private PaperType m_Paper;
        private ChargeColorType m_Color;
        private PrintSideType m_PrintSide;
        private long m_DocumentCount;
        private decimal m_Charge;
        
        public DocumentCharge()
        {
            m_Size = PaperSizeType.NotSpecified;
            // default(PaperType) is the enum member with value zero, or the bare value zero if no
            // member has it.
            m_Paper = default(PaperType);
            m_Color = ChargeColorType.NotSpecified;
            m_PrintSide = PrintSideType.NotSpecified;
            m_DocumentCount = 0;
            m_Charge = 0;
        }
        
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge ToDocumentCharge()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge document = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge();
            
            // The enum is sent as its underlying integer; for example, a member with value 4
            // becomes "4".
            document.Code = ((int)m_Size).ToString();
            document.MediaInfo = PaperConverter.ToMediaInfo(m_Paper);
            document.ColorType = ((int)m_Color).ToString();
            document.PrintSide = ((int)m_PrintSide).ToString();
            document.DocumentCount = m_DocumentCount.ToString();
            // Invariant culture keeps a value such as 12.50 written as "12.50" whatever the
            // machine's locale, which matches the invariant parse in Parse.
            document.Charge = m_Charge.ToString(CultureInfo.InvariantCulture);
            
            return document;
        }

        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // A null field leaves the current value unchanged. A value that is not an integer, or
            // not a defined PaperSizeType member (for example "abc" or an out-of-range number),
            // becomes NotSpecified instead of failing. The color and print side fields below
            // follow the same rule with their own enums.
            if (source.Code != null)
            {
                int value;
                if (int.TryParse(source.Code, out value))
                {
                    if (!Enum.IsDefined(typeof(PaperSizeType), value))
                    {
                        m_Size = PaperSizeType.NotSpecified;
                    }
                    else
                    {
                        m_Size = (PaperSizeType)value;
                    }
                }
                else
                {
                    m_Size = PaperSizeType.NotSpecified;
                }
            }
            if (source.MediaInfo != null)
            {
                m_Paper = PaperConverter.ToPaperType(source.MediaInfo);
            }
            if (source.ColorType != null)
            {
                int value;
                if (int.TryParse(source.ColorType, out value))
                {
                    if (!Enum.IsDefined(typeof(ChargeColorType), value))
                    {
                        m_Color = ChargeColorType.NotSpecified;
                    }
                    else
                    {
                        m_Color = (ChargeColorType)value;
                    }
                }
                else
                {
                    m_Color = ChargeColorType.NotSpecified;
                }
            }
            if (source.PrintSide != null)
            {
                int value;
                if (int.TryParse(source.PrintSide, out value))
                {
                    if (!Enum.IsDefined(typeof(PrintSideType), value))
                    {
                        m_PrintSide = PrintSideType.NotSpecified;
                    }
                    else
                    {
                        m_PrintSide = (PrintSideType)value;
                    }
                }
                else
                {
                    m_PrintSide = PrintSideType.NotSpecified;
                }
            }
            // Unlike the coded fields, the count and amount are required. long.Parse and
            // decimal.Parse throw on a null string or on text such as "abc", and by that point the
            // size, paper, color and print side have already been overwritten.
            m_DocumentCount = long.Parse(source.DocumentCount);
            m_Charge = decimal.Parse(source.Charge, CultureInfo.InvariantCulture);
        }

        public PaperSizeType Size
        {
            get
            {
                return m_Size;
            }
        }
        
        public PaperType Paper
        {
            get
            {
                return m_Paper;
            }
        }
        
        public ChargeColorType Color
        {
            get
            {
                return m_Color;
            }
        }
        
        public PrintSideType PrintSide
        {
            get
            {
                return m_PrintSide;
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
