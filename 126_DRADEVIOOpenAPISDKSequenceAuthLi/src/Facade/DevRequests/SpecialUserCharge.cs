using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialUserChargeNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents a special user charge information.
    /// </summary>
    public class SpecialUserCharge
    {
        //------------------------------
        // Inner fields.
        //------------------------------
        /// <summary>
        /// Stores the number of the items by a secondary charge application.
        /// </summary>
        private long m_OverFlowCount;

        /// <summary>
        /// Stores the total charge of this user.
        /// </summary>
        private decimal m_TotalCharge;

        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:SpecialUserCharge" /> class.
        /// Default constructor.
        /// </summary>
        public SpecialUserCharge()
        {
            this.m_OverFlowCount = 0;
            this.m_TotalCharge = 0;
        } 
        #endregion

        #region Convert methods
        /// <summary>
        /// Converts to a SpecialUserCharge object of IF.
        /// </summary>
        /// <returns>The SpecialUserCharge object.</returns>
        public IF.Common.SpecialUserChargeNS.SpecialUserCharge ToSpecialUserCharge()
        {
            IF.Common.SpecialUserChargeNS.SpecialUserCharge info =
                new IF.Common.SpecialUserChargeNS.SpecialUserCharge();

            // Overflow count is written as integer text, charge with invariant culture so the
            // decimal point is always '.'.
            info.OverFlow = this.m_OverFlowCount.ToString();
            info.TotalCharge = this.m_TotalCharge.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return info;
        }

        /// <summary>
        /// Parses a IF SpecialUserCharge object.
        /// </summary>
        /// <param name="source">The source.</param>
        public void Parse(IF.Common.SpecialUserChargeNS.SpecialUserCharge source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // Unlike the other parsers here, both fields are required: a null OverFlow or
            // TotalCharge throws ArgumentNullException, and malformed text throws FormatException.
            this.m_OverFlowCount = long.Parse(source.OverFlow);
            this.m_TotalCharge = decimal.Parse(source.TotalCharge, CultureInfo.InvariantCulture);
        } 
        #endregion

        #region Properties
        /// <summary>
        /// Gets the over flow count.
        /// </summary>
        /// <value>The over flow count.</value>
        public long OverFlowCount
        {
            get
            {
                return m_OverFlowCount;
            }
        }

        /// <summary>
        /// Gets the total charge.
        /// </summary>
        /// <value>The total charge.</value>
        public decimal TotalCharge
        {
            get
            {
                return m_TotalCharge;
            }
        }
        #endregion
    }
}
