/*
 * Groups four print-side charge settings, one each for full color, black, mono color and no image.
 * It converts them as a unit to and from the interface-layer ColorTypeAccount. The constructor
 * creates all four parts and the class has no setters that replace them. Clone, ToColorTypeAccount
 * and Parse each delegate to the matching method on all four parts, in the same order.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using ColorTypeAccount = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ColorTypeAccountNS.ColorTypeAccount;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
    /// <summary>
    /// color charge
    /// </summary>
    public class ColorChargeSetting
    {
        /// <summary>
        /// Exposed only through getters, so callers can change a part's contents but cannot swap
        /// the part itself.
        /// </summary>
        private PrintSideChargeSetting m_FullColor;
        private PrintSideChargeSetting m_Black;
        private PrintSideChargeSetting m_MonoColor;
        private PrintSideChargeSetting m_NoImage;

        /// <summary>
        /// Constructor
        /// </summary>
        public ColorChargeSetting() : base()
        {
            m_FullColor = new PrintSideChargeSetting();
            m_Black = new PrintSideChargeSetting();
            m_MonoColor = new PrintSideChargeSetting();
            m_NoImage = new PrintSideChargeSetting();
        }

        /// <summary>
        /// Perform cloning
        /// </summary>
        /// <returns>Result of cloning</returns>
        public ColorChargeSetting Clone()
        {
            // The new instance already holds four default parts, so any part that is null here
            // would be left as a fresh default in the clone rather than copied as null.
            ColorChargeSetting result = new ColorChargeSetting();

            if(m_FullColor != null)
            {
                // Each part in the result is replaced with the value returned by that part's own
                // Clone, not with this object's reference.
                result.m_FullColor = m_FullColor.Clone();
            }
            if(m_Black != null)
            {
                result.m_Black = m_Black.Clone();
            }
            if(m_MonoColor != null)
            {
                result.m_MonoColor = m_MonoColor.Clone();
            }
            if(m_NoImage != null)
            {
                result.m_NoImage = m_NoImage.Clone();
            }

            return result;
        }

        /// <summary>
        /// Convert to ColorTypeAccount
        /// </summary>
        /// <returns>Conversion to ColorTypeAccount</returns>
        public ColorTypeAccount ToColorTypeAccount()
        {
            // Each part converts itself, so the result holds one print-side account per color
            // type.
            ColorTypeAccount status = new ColorTypeAccount();
            status.FullColor = m_FullColor.ToPrintSideAccount();
            status.Black = m_Black.ToPrintSideAccount();
            status.MonoColor = m_MonoColor.ToPrintSideAccount();
            status.NoImage = m_NoImage.ToPrintSideAccount();
            return status;
        }

        /// <summary>
        /// Perform parsing
        /// </summary>
        /// <param name="source">Color charge settings source</param>
        public void Parse(ColorTypeAccount source)
        {
            // A null source throws the SDK's argument-null exception naming "source" before any
            // part is touched.
            if(source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }
            // Parts are parsed into the existing instances, so references obtained earlier from
            // FullColor and the other getters see the new values.
            m_FullColor.Parse(source.FullColor);
            m_Black.Parse(source.Black);
            m_MonoColor.Parse(source.MonoColor);
            m_NoImage.Parse(source.NoImage);
        }

        /// <summary>
        /// Charges settings Full Color
        /// </summary>
        public PrintSideChargeSetting FullColor
        {
            get
            {
                return m_FullColor;
            }
        }

        /// <summary>
        /// Charges settings Black
        /// </summary>
        public PrintSideChargeSetting Black
        {
            get
            {
                return m_Black;
            }
        }

        /// <summary>
        /// Charge settings Mono Color
        /// </summary>
        public PrintSideChargeSetting MonoColor
        {
            get
            {
                return m_MonoColor;
            }
        }

        /// <summary>
        /// Charge settings No Image
        /// </summary>
        public PrintSideChargeSetting NoImage
        {
            get
            {
                return m_NoImage;
            }
        }
    }
}
