/*
 * Holds the charges of a fax job (phone number, per-document charges, document count, and the
 * connection and communication amounts) and converts them to and from the ReqNotifyCounterNS.Fax
 * message. ToFax writes every value as a string, amounts in invariant culture, and gets each entry
 * from FaxDocumentCharge.ToFaxDocument. Parse reverses this through FaxDocumentCharge.Parse. The
 * special address collection is exposed to callers but is neither written by ToFax nor read by
 * Parse.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using System.Globalization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class FaxChargeInfo
    {
        private FaxDocumentChargeCollection m_Documents;
        private SpecialAddressChargeCollection m_SpecialAddresses;
        private long m_DocumentCount;
        private decimal m_Connect;
        private decimal m_Communication;
        private string m_PhoneNumber;

        public FaxChargeInfo()
        {
            m_Documents = new FaxDocumentChargeCollection();
            m_SpecialAddresses = new SpecialAddressChargeCollection();
            m_DocumentCount = 0;
            m_Connect = 0;
            m_Communication = 0;
            m_PhoneNumber = string.Empty;
        }

        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Fax ToFax()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Fax fax = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Fax();
            
            fax.PhoneNumber = m_PhoneNumber;
            fax.FaxDocumentChargeList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocumentChargeList();
            foreach (FaxDocumentCharge document in m_Documents)
            {
                fax.FaxDocumentChargeList.Add(document.ToFaxDocument());
            }
            fax.DocumentCount = m_DocumentCount.ToString();
            fax.ConnectCharge = m_Connect.ToString(CultureInfo.InvariantCulture);
            fax.CommunicationCharge = m_Communication.ToString(CultureInfo.InvariantCulture);
            
            return fax;
        }
        
        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Fax source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // The phone number is copied as given, so a message without one leaves PhoneNumber
            // null rather than the empty string set by the constructor.
            m_PhoneNumber = source.PhoneNumber;
            // The list is cleared in place, so an earlier reference from Documents keeps working.
            // If a FaxDocumentCharge.Parse throws, the entries added before it remain.
            m_Documents.Clear();
            if (source.FaxDocumentChargeList != null && source.FaxDocumentChargeList.FaxDocument != null)
            {
                FaxDocumentCharge document;
                foreach (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument src in source.FaxDocumentChargeList.FaxDocument)
                {
                    document = new FaxDocumentCharge();
                    document.Parse(src);
                    m_Documents.Add(document);
                }
            }
            // A missing document count resets the total to 0. A missing connect or communication
            // charge below instead keeps the amount held before, so reusing one instance across
            // messages can carry old amounts over.
            if (source.DocumentCount != null)
            {
                m_DocumentCount = long.Parse(source.DocumentCount);
            }
            else
            {
                m_DocumentCount = 0;
            }
            if (source.ConnectCharge != null)
            {
                // A present but malformed amount makes decimal.Parse throw a FormatException.
                m_Connect = decimal.Parse(source.ConnectCharge, CultureInfo.InvariantCulture);
            }
            if (source.CommunicationCharge != null)
            {
                m_Communication = decimal.Parse(source.CommunicationCharge, CultureInfo.InvariantCulture);
            }
        }

        public string PhoneNumber
        {
            get
            {
                return m_PhoneNumber;
            }
        }
        
        public FaxDocumentChargeCollection Documents
        {
            get
            {
                return m_Documents;
            }
        }

        public SpecialAddressChargeCollection SpecialAddresses
        {
            get
            {
                return m_SpecialAddresses;
            }
        }

        public decimal Connect
        {
            get
            {
                return m_Connect;
            }
        }

        public decimal Communication
        {
            get
            {
                return m_Communication;
            }
        }

        public long DocumentCount
        {
            get
            {
                return m_DocumentCount;
            }
        }
    }
}
