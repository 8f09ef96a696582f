using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents a special address charge information.
    /// </summary>
    public class SpecialAddressCharge
    {
        //------------------------------
        // Inner fields.
        //------------------------------
        /// <summary>
        /// Stores the ID for special address setting.
        /// </summary>
        private int m_ID;

        /// <summary>
        /// Stores the charge for special address.
        /// </summary>
        private decimal m_Charge;

        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:SpecialAddressCharge" /> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="crecit">The crecit.</param>
        public SpecialAddressCharge(int id, decimal crecit)
        {
            // No range check; any id and charge, including negative ones, are kept.
            this.m_ID = id;
            this.m_Charge = crecit;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:SpecialAddressCharge" /> class.
        /// Default constructor.
        /// </summary>
        public SpecialAddressCharge() : this(0, 0) { } 
        #endregion

        #region Convert methods
        /// <summary>
        /// Converts to a PRINT SpecialPrintAddressCharge object of IF.
        /// </summary>
        /// <returns>The SpecialPrintAddressCharge object.</returns>
        public SpecialPrintAddressCharge ToSpecialPrintAddressCharge()
        {
            SpecialPrintAddressCharge address =
                new SpecialPrintAddressCharge();
            address.ID = this.m_ID.ToString();
            // Invariant culture keeps the decimal point as '.', so 12.5 is written "12.5" whatever
            // the machine locale.
            address.Charge = this.m_Charge.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return address;
        }

        /// <summary>
        /// Parses a PRINT SpecialPrintAddressCharge object.
        /// </summary>
        /// <param name="source">The source.</param>
        public void Parse(SpecialPrintAddressCharge source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // Absent fields keep their previous values rather than resetting to zero.
            if (source.ID != null)
            {
                // int.Parse uses the current culture and throws on malformed or out-of-range text.
                this.m_ID = int.Parse(source.ID);
            }
            if (source.Charge != null)
            {
                // Parsed with invariant culture to match how ToSpecialPrintAddressCharge writes
                // it.
                this.m_Charge = decimal.Parse(source.Charge, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Converts to a SCAN SpecialScanAddressCharge object of IF.
        /// </summary>
        /// <returns>The SpecialScanAddressCharge object.</returns>
        public SpecialScanAddressCharge ToSpecialScanAddressCharge()
        {
            SpecialScanAddressCharge address =
                new SpecialScanAddressCharge();
            address.ID = this.m_ID.ToString();
            address.Charge = this.m_Charge.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return address;
        }

        /// <summary>
        /// Parses a SCAN SpecialScanAddressCharge object.
        /// </summary>
        /// <param name="source">The source.</param>
        public void Parse(SpecialScanAddressCharge source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // Same rules as the print overload: absent fields keep their old values, malformed
            // text throws.
            if (source.ID != null)
            {
                this.m_ID = int.Parse(source.ID);
            }
            if (source.Charge != null)
            {
                this.m_Charge = decimal.Parse(source.Charge, CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a value indicating the ID.
        /// </summary>
        /// <value>The ID.</value>
        public int ID
        {
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// Gets value indicating the credit.
        /// </summary>
        /// <value>The credit.</value>
        public decimal Charge
        {
            get
            {
                return m_Charge;
            }
        } 
        #endregion
    }
}
