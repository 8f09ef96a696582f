/*
 * Holds five decimal finishing charges and maps them to and from the interface-layer
 * FinishUpAccount. The charges cover one-point and multi-point stapling, punching, booklet folding
 * and other folding. The staple and fold charges sit in pairs inside Staple and Fold objects,
 * while punch sits directly on the account. Values are written and read as strings with the
 * invariant culture. CopyChargeSetting owns one instance, writes it in ToCopyMap and parses into
 * it when a FinishUpAccount is present.
 */
using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using FinishUpAccount = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FinishUpAccountNS.FinishUpAccount;
using Staple = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FinishUpAccountNS.Staple;
using Fold = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FinishUpAccountNS.Fold;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// Charge after treatment setting
    /// </summary>
    public class FinishUpChargeSetting
    {
        /// <summary>
        /// All five charges default to zero through the parameterless constructor.
        /// </summary>
        private decimal m_OnePointStaple;
        private decimal m_MultiPointStaple;
        private decimal m_Punch;
        private decimal m_BookletFold;
        private decimal m_OtherFold;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="onePointStaple">1 point staple</param>
        /// <param name="multiPointStaple">Multi-point stapling</param>
        /// <param name="punch">Punch</param>
        /// <param name="bookletFold">Booklet Fold</param>
        /// <param name="otherFold">Other Fold</param>
        public FinishUpChargeSetting(decimal onePointStaple, decimal multiPointStaple, decimal punch, decimal bookletFold, decimal otherFold)
            : base()
        {
            // Arguments are stored as given, with no range check, so negative charges are
            // accepted.
            m_OnePointStaple = onePointStaple;
            m_MultiPointStaple = multiPointStaple;
            m_Punch = punch;
            m_BookletFold = bookletFold;
            m_OtherFold = otherFold;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FinishUpChargeSetting() : this(0, 0, 0, 0, 0)
        {
        }

        /// <summary>
        /// Convert to FinishUpAccount
        /// </summary>
        /// <returns>Conversion to FinishUpAccount</returns>
        public FinishUpAccount ToFinishUpAccount()
        {
            // Staple and Fold are always created, so the account carries all five values even when
            // every charge is zero, each written as "0".
            FinishUpAccount status = new FinishUpAccount();
            status.Staple = new Staple();
            // Invariant formatting uses a dot separator and keeps the decimal's scale, so 0.5m is
            // written as "0.5" and 1.50m as "1.50".
            status.Staple.OnePoint = m_OnePointStaple.ToString(CultureInfo.InvariantCulture);
            status.Staple.MultiPoint = m_MultiPointStaple.ToString(CultureInfo.InvariantCulture);
            status.Punch = m_Punch.ToString(CultureInfo.InvariantCulture);
            status.Fold = new Fold();
            status.Fold.Booklet = m_BookletFold.ToString(CultureInfo.InvariantCulture);
            status.Fold.Other = m_OtherFold.ToString(CultureInfo.InvariantCulture);
            return status;
        }

        /// <summary>
        /// Perform parsing
        /// </summary>
        /// <param name="source">Charge after treatment setting source</param>
        public void Parse(FinishUpAccount source)
        {
            if(source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }
            // Staple and Fold are parsed as pairs: once the outer object is present, both of its
            // members must be numeric strings. decimal.Parse throws ArgumentNullException for a
            // null member and FormatException for any other non-numeric text. Punch alone is
            // skipped when it is null.
            if(source.Staple != null)
            {
                // If MultiPoint fails to parse after OnePoint succeeded, the one-point charge has
                // already been overwritten, so a failing Parse can leave the object partly
                // updated.
                m_OnePointStaple = decimal.Parse(source.Staple.OnePoint, CultureInfo.InvariantCulture);
                m_MultiPointStaple = decimal.Parse(source.Staple.MultiPoint, CultureInfo.InvariantCulture);
            }
            if(source.Punch != null)
            {
                m_Punch = decimal.Parse(source.Punch, CultureInfo.InvariantCulture);
            }
            // When Fold is absent, both fold charges keep their previous values, for example zero
            // on a fresh instance.
            if(source.Fold != null)
            {
                m_BookletFold = decimal.Parse(source.Fold.Booklet, CultureInfo.InvariantCulture);
                m_OtherFold = decimal.Parse(source.Fold.Other, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Charge setting 1 point staples
        /// </summary>
        public decimal OnePointStaple
        {
            set
            {
                m_OnePointStaple = value;
            }
            get
            {
                return m_OnePointStaple;
            }
        }

        /// <summary>
        /// Charging multi-point stapling
        /// </summary>
        public decimal MultiPointStaple
        {
            set
            {
                m_MultiPointStaple = value;
            }
            get
            {
                return m_MultiPointStaple;
            }
        }

        /// <summary>
        /// Charge setting punch
        /// </summary>
        public decimal Punch
        {
            set
            {
                m_Punch = value;
            }
            get
            {
                return m_Punch;
            }
        }

        /// <summary>
        /// Charge booklet Fold settings
        /// </summary>
        public decimal BookletFold
        {
            set
            {
                m_BookletFold = value;
            }
            get
            {
                return m_BookletFold;
            }
        }

        /// <summary>
        /// Charge other Fold Settings
        /// </summary>
        public decimal OtherFold
        {
            set
            {
                m_OtherFold = value;
            }
            get
            {
                return m_OtherFold;
            }
        }
    }
}
