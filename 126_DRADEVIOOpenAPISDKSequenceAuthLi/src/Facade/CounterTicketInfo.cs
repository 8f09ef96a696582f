/*
 * Stores print counter limits for the total, color and monochrome counters, plus user box and
 * group box limits, and converts them to and from the CounterTicket message. ToCounterTicket
 * writes both a Remain and a Rental section from the same three counters, taking each Limit from
 * Remaining or from Rental respectively. Parse reads the Rental section first and rebuilds the
 * counters, then writes Remaining into those same objects from the Remain section. The Enabled
 * flag and the color/mono type flag are shared by both sections, and box limits exist only under
 * Rental.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
#region using
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS;
#endregion
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Remaining Quantity and Limit Information Management class
    /// </summary>
    public class CounterTicketInfo
    {
        /// <summary>
        /// Black and color setting
        /// </summary>
        private bool m_SeparateColorMono;

        /// <summary>
        /// Total authority information
        /// </summary>
        private CounterLimitInfo m_Total;

        /// <summary>
        /// Color authority information
        /// </summary>
        private CounterLimitInfo m_Color;

        /// <summary>
        /// Monochrome authority information
        /// </summary>
        private CounterLimitInfo m_Monochrome;

        /// <summary>
        /// User box authority information
        /// </summary>
        private BoxLimitInfo m_UserBox;

        /// <summary>
        /// Group box authority information
        /// </summary>
        private BoxLimitInfo m_GroupBox;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <remarks/>
        public CounterTicketInfo()
        {
            // Every sub-object is created up front, so the getters return non-null objects even if
            // Parse is never called.
            m_SeparateColorMono = false;
            m_Total = new CounterLimitInfo();
            m_Color = new CounterLimitInfo();
            m_Monochrome = new CounterLimitInfo();
            m_UserBox = new BoxLimitInfo();
            m_GroupBox = new BoxLimitInfo();
        }

        #region Property for SDK
        /// <summary>
        /// Black and color setting
        /// </summary>
        public bool SeparateColorMono
        {
            get { return this.m_SeparateColorMono; }
            set { this.m_SeparateColorMono = value; }
        }

        /// <summary>
        /// Total authority information
        /// </summary>
        public CounterLimitInfo Total
        {
            // The counter and box properties are get-only, so callers edit limits by changing the
            // returned object. Parse can replace these instances, so a reference taken before
            // Parse no longer reflects the stored state afterwards.
            get { return this.m_Total; }
        }

        /// <summary>
        /// Color authority information
        /// </summary>
        public CounterLimitInfo Color
        {
            get { return this.m_Color; }
        }

        /// <summary>
        /// Monochrome authority information
        /// </summary>
        public CounterLimitInfo Monochrome
        {
            get { return this.m_Monochrome; }
        }

        /// <summary>
        /// User box authority information
        /// </summary>
        public BoxLimitInfo UserBox
        {
            get { return this.m_UserBox; }
        }

        /// <summary>
        /// Group box authority information
        /// </summary>
        public BoxLimitInfo GroupBox
        {
            get { return this.m_GroupBox; }
        }
        #endregion

        #region ToMessageAuthInfo
        /// <summary>
        /// The Remain helpers put Remaining into Limit, while the Rental helpers further down put
        /// Rental into Limit. Both write the same Enabled value to Entry, so one flag drives both
        /// sections.
        /// </summary>
        private static Total ToRemainTotal(CounterLimitInfo source)
        {
            Total total = new Total();
            total.Entry = OAPConvert.ONOFF(source.Enabled);
            // Limit is sent as the number's string form and read back with long.Parse, so a
            // Remaining of 500 becomes "500" and parses back to 500.
            total.Limit = source.Remaining.ToString();
            return total;
        }

        private static Color ToRemainColor(CounterLimitInfo source)
        {
            Color color = new Color();
            color.Entry = OAPConvert.ONOFF(source.Enabled);
            color.Limit = source.Remaining.ToString();
            return color;
        }

        private static Monochrome ToRemainMonochrome(CounterLimitInfo source)
        {
            Monochrome monochrome = new Monochrome();
            monochrome.Entry = OAPConvert.ONOFF(source.Enabled);
            monochrome.Limit = source.Remaining.ToString();
            return monochrome;
        }

        private static Total ToRentalTotal(CounterLimitInfo source)
        {
            Total total = new Total();
            total.Entry = OAPConvert.ONOFF(source.Enabled);
            total.Limit = source.Rental.ToString();
            return total;
        }

        private static Color ToRentalColor(CounterLimitInfo source)
        {
            Color color = new Color();
            color.Entry = OAPConvert.ONOFF(source.Enabled);
            color.Limit = source.Rental.ToString();
            return color;
        }

        private static Monochrome ToRentalMonochrome(CounterLimitInfo source)
        {
            Monochrome monochrome = new Monochrome();
            monochrome.Entry = OAPConvert.ONOFF(source.Enabled);
            monochrome.Limit = source.Rental.ToString();
            return monochrome;
        }

        /// <summary>
        /// Create the ResGetCounterTicket class from the stored information
        /// </summary>
        /// <returns>Counter ticket information</returns>
        /// <remarks/>
        public CounterTicket ToCounterTicket()
        {
            // Both the Remain and Rental sections are always built, and each holds a new
            // PrintLimitation with all three counters filled in.
            CounterTicket counterTicket = new CounterTicket();
            counterTicket.Remain = new Remain();
            counterTicket.Remain.PrintLimitation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS.PrintLimitation();
            // Type is converted with OFFON here and also in Parse, so SeparateColorMono
            // round-trips; keep the two converters paired if either side changes. Both sections
            // get the same Type value.
            counterTicket.Remain.PrintLimitation.Type = OAPConvert.OFFON(this.m_SeparateColorMono); ;
            counterTicket.Remain.PrintLimitation.Total = ToRemainTotal(this.m_Total);
            counterTicket.Remain.PrintLimitation.Color = ToRemainColor(this.m_Color);
            counterTicket.Remain.PrintLimitation.Monochrome = ToRemainMonochrome(this.m_Monochrome);
            counterTicket.Rental = new Rental();
            counterTicket.Rental.PrintLimitation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS.PrintLimitation();
            counterTicket.Rental.PrintLimitation.Type = OAPConvert.OFFON(this.m_SeparateColorMono); ;
            counterTicket.Rental.PrintLimitation.Total = ToRentalTotal(this.m_Total);
            counterTicket.Rental.PrintLimitation.Color = ToRentalColor(this.m_Color);
            counterTicket.Rental.PrintLimitation.Monochrome = ToRentalMonochrome(this.m_Monochrome);

            // Only the Rental section carries box limits; the Remain section has none.
            counterTicket.Rental.BoxLimitation = this.m_UserBox.ToLimitation();

            counterTicket.Rental.GroupBoxLimitation = this.m_GroupBox.ToLimitation();

            return counterTicket;
        }
        #endregion

        #region Parse
        /// <summary>
        /// Receives and parses the ResGetCounterTicket class
        /// </summary>
        /// <param name="source">Input class</param>
        /// <remarks/>
        public void Parse(CounterTicket source)
        {
            // Only a null source throws. A missing Rental or Remain section leaves the matching
            // stored values as they were.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (source.Rental != null)
            {
                if (source.Rental.PrintLimitation != null)
                {
                    // The type flag and counters are read only when Rental.PrintLimitation exists;
                    // otherwise they keep their earlier values.
                    this.m_SeparateColorMono = OAPConvert.OFFON(source.Rental.PrintLimitation.Type);
                    // A fresh object discards any earlier Enabled, Rental and Remaining values,
                    // and a missing Total node leaves the defaults. Because Rental is parsed
                    // before Remain, the Remaining values set below survive; reversing that order
                    // would wipe them.
                    this.m_Total = new CounterLimitInfo();
                    if (source.Rental.PrintLimitation.Total != null)
                    {
                        this.m_Total.Enabled = OAPConvert.ONOFF(source.Rental.PrintLimitation.Total.Entry);
                        // long.Parse throws on a null, non-numeric or out-of-range Limit. Parsing
                        // then stops partway, leaving the fields set before it already updated.
                        this.m_Total.Rental = long.Parse(source.Rental.PrintLimitation.Total.Limit);
                    }

                    this.m_Color = new CounterLimitInfo();
                    if (source.Rental.PrintLimitation.Color != null)
                    {
                        this.m_Color.Enabled = OAPConvert.ONOFF(source.Rental.PrintLimitation.Color.Entry);
                        this.m_Color.Rental = long.Parse(source.Rental.PrintLimitation.Color.Limit);
                    }

                    this.m_Monochrome = new CounterLimitInfo();
                    if (source.Rental.PrintLimitation.Monochrome != null)
                    {
                        this.m_Monochrome.Enabled = OAPConvert.ONOFF(source.Rental.PrintLimitation.Monochrome.Entry);
                        this.m_Monochrome.Rental = long.Parse(source.Rental.PrintLimitation.Monochrome.Limit);
                    }
                }


                // UserBox is replaced and parsed only when the message has a BoxLimitation;
                // otherwise the previous user box limits stay.
                if (source.Rental.BoxLimitation != null)
                {
                    this.m_UserBox = new BoxLimitInfo();
                    if (source.Rental.BoxLimitation != null)
                    {
                        this.m_UserBox.Parse(source.Rental.BoxLimitation);
                    }
                }

                // GroupBox follows the same rule as UserBox, using GroupBoxLimitation.
                if (source.Rental.GroupBoxLimitation != null)
                {
                    this.m_GroupBox = new BoxLimitInfo();
                    if (source.Rental.GroupBoxLimitation != null)
                    {
                        this.m_GroupBox.Parse(source.Rental.GroupBoxLimitation);
                    }
                }
            }

            // The Remain section only updates Remaining, and its Entry values are not read.
            // Enabled comes solely from the Rental section.
            if (source.Remain != null && source.Remain.PrintLimitation != null)
            {
                #region Remaining quantity
                // A counter is created if none exists, so Remaining always has an object to go
                // into.
                if (this.m_Total == null)
                {
                    this.m_Total = new CounterLimitInfo();
                }
                if (source.Remain.PrintLimitation.Total != null)
                {
                    // For example, a Rental Total Limit of "1000" and a Remain Total Limit of
                    // "250" give Total.Rental = 1000 and Total.Remaining = 250. ToCounterTicket
                    // then emits "250" under Remain and "1000" under Rental.
                    this.m_Total.Remaining = long.Parse(source.Remain.PrintLimitation.Total.Limit);
                }

                if (this.m_Color == null)
                {
                    this.m_Color = new CounterLimitInfo();
                }
                if (source.Remain.PrintLimitation.Color != null)
                {
                    // The color Remaining value comes only from the Remain section's Color node; a
                    // missing node keeps whatever value the object already holds.
                    this.m_Color.Remaining = long.Parse(source.Remain.PrintLimitation.Color.Limit);
                }

                if (this.m_Monochrome == null)
                {
                    this.m_Monochrome = new CounterLimitInfo();
                }
                if (source.Remain.PrintLimitation.Monochrome != null)
                {
                    // The monochrome counter is updated in the same way, and this is the last step
                    // of Parse.
                    this.m_Monochrome.Remaining = long.Parse(source.Remain.PrintLimitation.Monochrome.Limit);
                }
                #endregion
            }


        }
        #endregion
    }
}
