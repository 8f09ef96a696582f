using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents a special user charge information.
    /// </summary>
    public class SpecialUserChargeInfo
    {
        //------------------------------
        // Inner fields.
        //------------------------------
        /// <summary>
        /// Stores the Job type.
        /// </summary>
        private NotifyJobType m_JobType;

        /// <summary>
        /// Stores the cumulate copy charge.
        /// </summary>
        private SpecialUserCharge m_Copy;

        /// <summary>
        /// Stores the cumulate print charge.
        /// </summary>
        private SpecialUserCharge m_Print;

        /// <summary>
        /// Stores the cumulate scan charge.
        /// </summary>
        private SpecialUserCharge m_Scan;

        /// <summary>
        /// Stores the cumulate fax charge.
        /// </summary>
        private SpecialUserCharge m_Fax;

        /// <summary>
        /// Stores the individual Copy information.
        /// </summary>
        private CopyChargeInfo m_IndividualCopy;

        /// <summary>
        /// Stores the individual PRINT information.
        /// </summary>
        private PrintChargeInfo m_IndividualPrint;

        /// <summary>
        /// Stores the individual SCAN information.
        /// </summary>
        private ScanChargeInfo m_IndividualScan;

        /// <summary>
        /// Stores the individual FAX information.
        /// </summary>
        private FaxChargeInfo m_IndividualFax;

        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:SpecialUserChargeInfo" /> class with account.
        /// </summary>
        /// <param name="source">The Account in IF.</param>
        public SpecialUserChargeInfo(Account source)
        {
            // Without a job type the charges are treated as cumulative special-user totals.
            m_JobType = NotifyJobType.SpecialUserCumulate;

            // Parse throws ArgumentNullException on a null account.
            this.Parse(source);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:SpecialUserChargeInfo" /> class
        /// with account and job type.
        /// </summary>
        /// <param name="source">The Account in IF.</param>
        /// <param name="notifyJobType">The type notify job type.</param>
        public SpecialUserChargeInfo(Account source, NotifyJobType notifyJobType)
        {
            m_JobType = notifyJobType;
            this.Parse(source);
        }
        #endregion

        #region Convert methods
        /// <summary>
        /// Converts to a Account object of IF.
        /// </summary>
        /// <returns>The Account object.</returns>
        public Account ToAccount()
        {
            Account account = new Account();

            // A cumulative charge takes priority; the individual charge is written only when the
            // cumulative one is null.
            if (this.m_Copy != null)
            {
                account.Copy = new Copy();
                account.Copy.SpecialUserCharge = this.m_Copy.ToSpecialUserCharge();
            }
            else if (this.m_IndividualCopy != null)
            {
                account.Copy = this.m_IndividualCopy.ToCopy();
            }

            if (this.m_Print != null)
            {
                account.Print = new Print();
                account.Print.SpecialUserCharge = this.m_Print.ToSpecialUserCharge();
            }
            else if (this.m_IndividualPrint != null)
            {
                account.Print = m_IndividualPrint.ToPrint();
            }

            if (this.m_Scan != null)
            {
                account.Scan = new Scan();
                account.Scan.SpecialUserCharge = this.m_Scan.ToSpecialUserCharge();
            }
            else if (this.m_IndividualScan != null)
            {
                account.Scan = this.m_IndividualScan.ToScan();
            }

            if (this.m_Fax != null)
            {
                account.Fax = new Fax();
                account.Fax.SpecialUserCharge = this.m_Fax.ToSpecialUserCharge();
            }
            else if (this.m_IndividualFax != null)
            {
                account.Fax = this.m_IndividualFax.ToFax();
            }

            return account;
        }

        /// <summary>
        /// Parses a IF Account object.
        /// </summary>
        /// <param name="source">The source.</param>
        public void Parse(Account source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }

            // These are cleared on every parse, so ToAccount writes a cumulative section only
            // for services whose source carries a special user charge.
            m_Copy = null;
            m_Print = null;
            m_Scan = null;
            m_Fax = null;

            // Copy add.
            if (source.Copy != null)
            {
                // Special user charge exists.
                if (source.Copy.SpecialUserCharge != null)
                {
                    m_Copy = new SpecialUserCharge();
                    m_Copy.Parse(source.Copy.SpecialUserCharge);
                }
                // Individual copy charge exists.
                else
                {
                    // The individual fields are not cleared first, so a second Parse keeps
                    // individual data from an earlier one where the new source has none.
                    m_IndividualCopy = new CopyChargeInfo();
                    m_IndividualCopy.Parse(source.Copy);
                }
            }

            // Print add.
            if (source.Print != null)
            {
                // Special user charge exists.
                if (source.Print.SpecialUserCharge != null)
                {
                    m_Print = new SpecialUserCharge();
                    m_Print.Parse(source.Print.SpecialUserCharge);
                }
                // Individual print charge exists.
                else
                {
                    m_IndividualPrint = new PrintChargeInfo();
                    m_IndividualPrint.Parse(source.Print);
                }
            }

            // Scan add.
            if (source.Scan != null)
            {
                // Special user charge exists.
                if (source.Scan.SpecialUserCharge != null)
                {
                    m_Scan = new SpecialUserCharge();
                    m_Scan.Parse(source.Scan.SpecialUserCharge);
                }
                // Individual scan charge exists.
                else
                {
                    m_IndividualScan = new ScanChargeInfo();
                    m_IndividualScan.Parse(source.Scan);
                }
            }

            // Fax add.
            if (source.Fax != null)
            {
                // Special user charge exists.
                if (source.Fax.SpecialUserCharge != null)
                {
                    m_Fax = new SpecialUserCharge();
                    m_Fax.Parse(source.Fax.SpecialUserCharge);
                }
                // Individual fax charge exists.
                else
                {
                    m_IndividualFax = new FaxChargeInfo();
                    m_IndividualFax.Parse(source.Fax);
                }
            }

        } 
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Job type.
        /// </summary>
        /// <value>The Job type.</value>
        public NotifyJobType JobType
        {
            get
            {
                return m_JobType;
            }
            set
            {
                m_JobType = value;
            }
        }

        /// <summary>
        /// Gets the copy.
        /// </summary>
        /// <value>The copy.</value>
        public SpecialUserCharge Copy
        {
            get
            {
                return m_Copy;
            }
        }

        /// <summary>
        /// Gets the print.
        /// </summary>
        /// <value>The print.</value>
        public SpecialUserCharge Print
        {
            get
            {
                return m_Print;
            }
        }

        /// <summary>
        /// Gets the scan.
        /// </summary>
        /// <value>The scan.</value>
        public SpecialUserCharge Scan
        {
            get
            {
                return m_Scan;
            }
        }

        /// <summary>
        /// Gets the fax.
        /// </summary>
        /// <value>The fax.</value>
        public SpecialUserCharge Fax
        {
            get
            {
                return m_Fax;
            }
        }

        /// <summary>
        /// Gets the individual copy.
        /// </summary>
        /// <value>The individual copy.</value>
        public CopyChargeInfo IndividualCopy
        {
            get
            {
                return m_IndividualCopy;
            }
        }

        /// <summary>
        /// Gets the individual print.
        /// </summary>
        /// <value>The individual print.</value>
        public PrintChargeInfo IndividualPrint
        {
            get
            {
                return m_IndividualPrint;
            }
        }

        /// <summary>
        /// Gets the individual scan.
        /// </summary>
        /// <value>The individual scan.</value>
        public ScanChargeInfo IndividualScan
        {
            get
            {
                return m_IndividualScan;
            }
        }

        /// <summary>
        /// Gets the individual fax.
        /// </summary>
        /// <value>The individual fax.</value>
        public FaxChargeInfo IndividualFax
        {
            get
            {
                return m_IndividualFax;
            }
        }

        /// <summary>
        /// Gets the TOTAL charge.
        /// </summary>
        /// <value>The TOTAL charge.</value>
        public decimal Total
        {
            // Cumulative jobs add the four service totals; other job types add only the one
            // matching individual charge.
            get
            {
                decimal total = 0;

                if (m_JobType == NotifyJobType.SpecialUserCumulate)
                {
                    // Fax
                    if (m_Fax != null)
                    {
                        total += m_Fax.TotalCharge;
                    }

                    // Scan
                    if (m_Scan != null)
                    {
                        total += m_Scan.TotalCharge;
                    }

                    // Print
                    if (m_Print != null)
                    {
                        total += m_Print.TotalCharge;
                    }

                    // Copy
                    if (m_Copy != null)
                    {
                        total += m_Copy.TotalCharge;
                    }
                }
                else
                {
                    switch (m_JobType)
                    {
                        // Charge result of Copy.
                        case NotifyJobType.Copy:
                            // Needs the individual copy data; a Copy job whose account carried a
                            // cumulative copy charge has none and throws a NullReferenceException
                            // here.
                            foreach (DocumentCharge info in this.m_IndividualCopy.Documents)
                            {
                                total += info.Charge;
                            }
                            // Every finishing charge is added whether or not it was used, e.g.
                            // documents 100 + staple 10 + punch 5 = 115.
                            total += this.m_IndividualCopy.FinishUp.BookletFold.Charge;
                            total += this.m_IndividualCopy.FinishUp.MultiPointStaple.Charge;
                            total += this.m_IndividualCopy.FinishUp.OnePointStaple.Charge;
                            total += this.m_IndividualCopy.FinishUp.OtherFold.Charge;
                            total += this.m_IndividualCopy.FinishUp.Punch.Charge;

                            break;

                        //　Charge result of PRINT.
                        case NotifyJobType.Print:
                            foreach (DocumentCharge info in this.m_IndividualPrint.Documents)
                            {
                                total += info.Charge;
                            }
                            total += this.m_IndividualPrint.FinishUp.BookletFold.Charge;
                            total += this.m_IndividualPrint.FinishUp.MultiPointStaple.Charge;
                            total += this.m_IndividualPrint.FinishUp.OnePointStaple.Charge;
                            total += this.m_IndividualPrint.FinishUp.OtherFold.Charge;
                            total += this.m_IndividualPrint.FinishUp.Punch.Charge;
                            // Print alone adds its special-address charge on top of documents and
                            // finishing.
                            total += this.m_IndividualPrint.SpecialAddress.Charge;
                            break;

                        // Charge result of SCAN.
                        case NotifyJobType.Scan:
                            foreach (ScanDocumentCharge info in this.m_IndividualScan.Documents)
                            {
                                total += info.Charge;
                            }
                            // Scan adds every document charge and every special address charge,
                            // with no finishing.
                            foreach (SpecialAddressCharge info in this.m_IndividualScan.SpecialAddresses)
                            {
                                total += info.Charge;
                            }
                            break;

                        // Charge result of FAX.
                        case NotifyJobType.Fax:
                            foreach (FaxDocumentCharge info in this.m_IndividualFax.Documents)
                            {
                                total += info.Charge;
                            }
                            // Fax adds the connect and communication charges to the document
                            // charges.
                            total += this.m_IndividualFax.Connect;
                            total += this.m_IndividualFax.Communication;
                            break;

                        // Any other job type totals 0.
                        default:
                            break;
                    }
                }

                return total;
            }
        }

        #endregion
    }
}
