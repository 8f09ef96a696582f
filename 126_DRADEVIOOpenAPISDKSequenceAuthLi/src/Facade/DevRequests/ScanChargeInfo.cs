using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the parameters of a scan charge information.
    /// </summary>
    public class ScanChargeInfo
    {
        //------------------------------
        // Inner fields.
        //------------------------------
        /// <summary>
        /// Stores the entries of a scan document charge information.
        /// </summary>
        private ScanDocumentChargeCollection m_Documents;

        /// <summary>
        /// Stores the entries of a special address charge information.
        /// </summary>
        private SpecialAddressChargeCollection m_SpecialAddresses;

        /// <summary>
        /// Stores the entries of a scan destination information.
        /// </summary>
        private ScanDestinationCollection m_Destinations;

        /// <summary>
        /// Stores the document count.
        /// </summary>
        private long m_DocumentCount;

        /// <summary>
        /// Stores total file size.
        /// </summary>
        private long m_FileSize;

        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ScanChargeInfo" /> class. 
        /// Default constructor.
        /// </summary>
        public ScanChargeInfo()
        {
            // The three collections start empty rather than null, so ToScan and the Total sum can
            // enumerate them without null checks.
            m_Documents = new ScanDocumentChargeCollection();
            m_SpecialAddresses = new SpecialAddressChargeCollection();
            m_Destinations = new ScanDestinationCollection();
            // Zero is also what Parse stores when the source leaves the count or size out.
            m_DocumentCount = 0;
            m_FileSize = 0;
        } 
        #endregion

        #region Convert methods
        /// <summary>
        /// Converts to a SCAN type object of IF.
        /// </summary>
        /// <returns>The SCAN type object.</returns>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Scan ToScan()
        {
            // Every list is written even when empty, so the result always carries all three lists,
            // never a missing one.
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Scan scan = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Scan();

            scan.ScanDocumentChargeList = 
                new IF.ReqNotifyCounterNS.ScanDocumentChargeList();
            // Entries are written in collection order, which is the order Parse read them in.
            foreach (ScanDocumentCharge info in this.m_Documents)
            {
                scan.ScanDocumentChargeList.Add(info.ToScanDocumentCharge());
            }

            scan.SpecialScanAddressChargeList = 
                new IF.ReqNotifyCounterNS.SpecialScanAddressChargeList();
            foreach (SpecialAddressCharge info in this.m_SpecialAddresses)
            {
                scan.SpecialScanAddressChargeList.Add(info.ToSpecialScanAddressCharge());
            }

            scan.DestinationList = 
                new IF.ReqNotifyCounterNS.DestinationList();
            foreach (ScanDestination info in this.m_Destinations)
            {
                scan.DestinationList.Add(info.ToDestination());
            }
            // Written as plain integer text; Parse reads it back with long.Parse, so 12
            // round-trips as "12".
            scan.DocumentCount = this.m_DocumentCount.ToString();
            scan.FileSize = this.m_FileSize.ToString();

            return scan;
        } 
        #endregion

        #region Parse methods
        /// <summary>
        /// Parses the source.
        /// </summary>
        /// <param name="source">The source.</param>
        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Scan source)
        {
            // A null source is rejected before any list is cleared, so earlier contents survive
            // that failure.
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // Scan document charge list.
            this.m_Documents.Clear();
            // A missing list or a list without entries leaves the collection empty rather than
            // failing.
            if (source.ScanDocumentChargeList != null
                && source.ScanDocumentChargeList.ScanDocumentCharge != null)
            {
                ScanDocumentCharge charge = null;
                foreach (IF.ReqNotifyCounterNS.ScanDocumentCharge info
                    in source.ScanDocumentChargeList.ScanDocumentCharge)
                {
                    // Decide charge type.
                    charge = null;
                    // Push scan is checked first, then pull scan, then network fax; an entry
                    // carrying several is typed by the first match.
                    if (info.PushScan != null)
                    {
                        // PUSH SCAN
                        charge = new PushScanDocumentCharge();
                    }
                    else if (info.PullScan != null)
                    {
                        // PULL SCAN
                        charge = new PullScanDocumentCharge();
                    }
                    else if (info.NetWorkFAX != null)
                    {
                        // NWFAX
                        charge = new NetworkFaxDocumentCharge();
                    }

                    // When none of the three kinds is present, charge is still null here and this
                    // call throws a NullReferenceException.
                    charge.Parse(info);
                    this.m_Documents.Add(charge);
                }
            }

            // Special scan address charge list.
            this.m_SpecialAddresses.Clear();
            if (source.SpecialScanAddressChargeList != null
                && source.SpecialScanAddressChargeList.SpecialScanAddressCharge != null)
            {
                SpecialAddressCharge charge = null;
                foreach (SpecialScanAddressCharge info
                    in source.SpecialScanAddressChargeList.SpecialScanAddressCharge)
                {
                    charge = new SpecialAddressCharge();
                    charge.Parse(info);
                    this.m_SpecialAddresses.Add(charge);
                }
            }

            // Destination list.
            this.m_Destinations.Clear();
            if (source.DestinationList != null
                && source.DestinationList.Destination != null)
            {
                ScanDestination destination = null;
                foreach (Destination info in source.DestinationList.Destination)
                {
                    destination = new ScanDestination();
                    destination.Parse(info);
                    this.m_Destinations.Add(destination);
                }
            }

            // Document count.
            if (source.DocumentCount != null)
            {
                // long.Parse uses the current culture and throws FormatException or
                // OverflowException on text that is not a whole number within long range.
                this.m_DocumentCount = long.Parse(source.DocumentCount);
            }
            else
            {
                this.m_DocumentCount = 0;
            }

            // File size.
            if (source.FileSize != null)
            {
                // Same rules as the document count: missing means 0, malformed or out-of-range
                // text throws.
                this.m_FileSize = long.Parse(source.FileSize);
            }
            else
            {
                this.m_FileSize = 0;
            }
        } 
        #endregion
        
        #region Properties
        /// <summary>
        /// Gets the document entries.
        /// </summary>
        /// <value>The document entries.</value>
        public ScanDocumentChargeCollection Documents
        {
            get
            {
                // Returns the live collection, so callers' changes show up in the next ToScan.
                return m_Documents;
            }
        }

        /// <summary>
        /// Gets the special addresses.
        /// </summary>
        /// <value>The special addresses.</value>
        public SpecialAddressChargeCollection SpecialAddresses
        {
            get
            {
                return m_SpecialAddresses;
            }
        }

        /// <summary>
        /// Gets the destinations.
        /// </summary>
        /// <value>The destinations.</value>
        public ScanDestinationCollection Destinations
        {
            get
            {
                return m_Destinations;
            }
        }

        /// <summary>
        /// Gets the document count.
        /// </summary>
        /// <value>The document count.</value>
        public long DocumentCount
        {
            get
            {
                return m_DocumentCount;
            }
        }

        /// <summary>
        /// Gets the size of the file.
        /// </summary>
        /// <value>The size of the file.</value>
        public long FileSize
        {
            get
            {
                return m_FileSize;
            }
        } 
        #endregion
    }
}
