/*
 * Holds the charges of a print job (per-document charges, the finishing charges and a special
 * address charge) and converts them to and from the ReqNotifyCounterNS.Print message. ToPrint
 * builds the same document and finishing sections as CopyChargeInfo.ToCopy and adds the special
 * address section. Parse hands each part of the message to the Parse of the matching object. The
 * file name is outside both conversions and is set only through the internal SetFileName.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class PrintChargeInfo
    {
        private string m_FileName;
        private DocumentChargeCollection m_Documents;
        private FinishUpChargeInfo m_FinishUp;
        private SpecialAddressCharge m_SpecialAddress;

        public PrintChargeInfo()
        {
            m_FileName = string.Empty;
            m_Documents = new DocumentChargeCollection();
            m_FinishUp = new FinishUpChargeInfo();
            m_SpecialAddress = new SpecialAddressCharge();
        }

        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Print ToPrint()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Print print = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Print();
            
            print.DocumentChargeList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentChargeList();
            foreach (DocumentCharge document in m_Documents)
            {
                print.DocumentChargeList.Add(document.ToDocumentCharge());
            }
            
            print.FoldCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FoldChargeNS.FoldCharge();
            print.FoldCharge.Booklet = m_FinishUp.BookletFold.ToChargeInfo();
            print.FoldCharge.Other = m_FinishUp.OtherFold.ToChargeInfo();
            print.PunchCharge = m_FinishUp.Punch.ToChargeInfo();
            print.StapleCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.StapleChargeNS.StapleCharge();
            print.StapleCharge.MultiPoint = m_FinishUp.MultiPointStaple.ToChargeInfo();
            print.StapleCharge.OnePoint = m_FinishUp.OnePointStaple.ToChargeInfo();

            // m_SpecialAddress is always non-null here, since it is created in the constructor and
            // never replaced.
            print.SpecialPrintAddressCharge = m_SpecialAddress.ToSpecialPrintAddressCharge();

            return print;
        }

        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Print source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // Unlike CopyChargeInfo.Parse, this Parse neither clears Documents nor replaces
            // FinishUp. Parsed entries are appended to any already held, so a second call on the
            // same instance yields both sets. Finishing sections absent from the source keep their
            // earlier values.
            if (source.DocumentChargeList != null && source.DocumentChargeList.DocumentCharge != null)
            {
                DocumentCharge document;
                // If DocumentCharge.Parse throws, the entries added before it remain in the list.
                foreach (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge src in source.DocumentChargeList.DocumentCharge)
                {
                    document = new DocumentCharge();
                    document.Parse(src);
                    m_Documents.Add(document);
                }
            }
            if (source.FoldCharge != null)
            {
                if (source.FoldCharge.Booklet != null)
                {
                    m_FinishUp.BookletFold.Parse(source.FoldCharge.Booklet);
                }
                if (source.FoldCharge.Other != null)
                {
                    m_FinishUp.OtherFold.Parse(source.FoldCharge.Other);
                }
            }
            if (source.PunchCharge != null)
            {
                m_FinishUp.Punch.Parse(source.PunchCharge);
            }
            if (source.StapleCharge != null)
            {
                if (source.StapleCharge.OnePoint != null)
                {
                    m_FinishUp.OnePointStaple.Parse(source.StapleCharge.OnePoint);
                }
                if (source.StapleCharge.MultiPoint != null)
                {
                    m_FinishUp.MultiPointStaple.Parse(source.StapleCharge.MultiPoint);
                }
            }
            // A missing special address section keeps the current SpecialAddressCharge values.
            if (source.SpecialPrintAddressCharge != null)
            {
                m_SpecialAddress.Parse(source.SpecialPrintAddressCharge);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can set the file name; it is not carried in the
        /// Print message.
        /// </summary>
        internal void SetFileName(string fileName)
        {
            m_FileName = fileName;
        }

        public string FileName
        {
            get
            {
                return m_FileName;
            }
        }
        
        public DocumentChargeCollection Documents
        {
            get
            {
                return m_Documents;
            }
        }
        
        public FinishUpChargeInfo FinishUp
        {
            get
            {
                return m_FinishUp;
            }
        }
        
        public SpecialAddressCharge SpecialAddress
        {
            get
            {
                return m_SpecialAddress;
            }
        }
    }
}
