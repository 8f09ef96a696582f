/*
 * Holds the charges of a copy job, a list of per-document charges plus the fold, punch and staple
 * charges kept in a FinishUpChargeInfo, and converts them to and from the ReqNotifyCounterNS.Copy
 * message. ToCopy builds a fresh message from the current state. Parse overwrites that state from
 * a received message, handing each document entry to DocumentCharge.Parse and each finishing
 * section to FinishUpCharge.Parse. Documents and FinishUp return the objects this instance holds,
 * so callers read and change the state through them.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class CopyChargeInfo
    {
        private DocumentChargeCollection m_Documents;
        private FinishUpChargeInfo m_FinishUp;
        
        public CopyChargeInfo()
        {
            m_Documents = new DocumentChargeCollection();
            m_FinishUp = new FinishUpChargeInfo();
        }
        
        /// <summary>
        /// Every finishing section is written even when nothing was set, because FinishUpChargeInfo
        /// always holds five FinishUpCharge objects; an untouched one goes out as a zero count and
        /// a zero charge. Documents are emitted in collection order.
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Copy ToCopy()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Copy copy = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Copy();
            
            copy.DocumentChargeList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentChargeList();
            foreach (DocumentCharge document in m_Documents)
            {
                copy.DocumentChargeList.Add(document.ToDocumentCharge());
            }
            
            copy.FoldCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FoldChargeNS.FoldCharge();
            copy.FoldCharge.Booklet = m_FinishUp.BookletFold.ToChargeInfo();
            copy.FoldCharge.Other = m_FinishUp.OtherFold.ToChargeInfo();
            copy.PunchCharge = m_FinishUp.Punch.ToChargeInfo();
            copy.StapleCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.StapleChargeNS.StapleCharge();
            copy.StapleCharge.MultiPoint = m_FinishUp.MultiPointStaple.ToChargeInfo();
            copy.StapleCharge.OnePoint = m_FinishUp.OnePointStaple.ToChargeInfo();

            return copy;
        }

        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Copy source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // The document list is cleared in place, so a reference taken earlier from Documents
            // is still the list in use. FinishUp, however, is replaced by a new object, so a
            // reference taken from FinishUp before Parse does not see the parsed values. Sections
            // missing from the source keep the zero defaults of the new FinishUpChargeInfo.
            m_Documents.Clear();
            m_FinishUp = new FinishUpChargeInfo();

            if (source.DocumentChargeList != null && source.DocumentChargeList.DocumentCharge != null)
            {
                DocumentCharge document;
                // If DocumentCharge.Parse throws, for example on a missing DocumentCount, the loop
                // stops and the entries added so far stay in the list.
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
    }
}
