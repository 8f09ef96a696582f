/*
 * Converts the counter-ticket return exchange in both directions. ToResMessage turns an SDK-side
 * ResReturnCounterTicket into the library-side DevResExtReturnCounterTicket. ToReqSdkIF turns a
 * library-side DevReqExtReturnCounterTicket into the SDK-side ReqReturnCounterTicket. Both fill a
 * path table, create an empty target and let one CopyValue.CopyTo call handle the listed members,
 * with the flag set by direction.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// Jo[Ô·
    /// </summary>
    internal class EventReturnCounterTicketParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventReturnCounterTicketParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static MessageAuth4_10Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicketNS.ResReturnCounterTicket input)
        {
            // This response table lists User before Result, the reverse of the Result-first order
            // in the other response tables; the array keeps its rows in the order written.
            string[,] copyInfo =
                {
                    {
                        "DevResExtReturnCounterTicket.User",
                        "ResReturnCounterTicket.User"
                    },
                    {
                        "DevResExtReturnCounterTicket.Result",
                        "ResReturnCounterTicket.Result"
                    },
                }
            ;

            // The library-side target is created new for each call.
            var result = new MessageAuth4_10Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();

            CopyValue copyValueClass = new CopyValue();
            // The flag is true because the source is the SDK-side response.
            copyValueClass.CopyTo(true, copyInfo, input, result);

            return result;
        }

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqSdkIF(MessageAuth4_10Library.IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket input)
        {
            // Besides the three common members, the request rows carry NotifyCounterID and
            // CounterTicket. NotifyCounterID also appears in the counter-notification request
            // table under the same name.
            string[,] copyInfo =
                {
                    {
                        "DevReqExtReturnCounterTicket.ApplicationRegistration",
                        "ReqReturnCounterTicket.ApplicationRegistration"
                    },
                    {
                        "DevReqExtReturnCounterTicket.DeviceInformation",
                        "ReqReturnCounterTicket.DeviceInformation"
                    },
                    {
                        "DevReqExtReturnCounterTicket.User",
                        "ReqReturnCounterTicket.User"
                    },
                    {
                        "DevReqExtReturnCounterTicket.NotifyCounterID",
                        "ReqReturnCounterTicket.NotifyCounterID"
                    },
                    {
                        "DevReqExtReturnCounterTicket.CounterTicket",
                        "ReqReturnCounterTicket.CounterTicket"
                    },
                }
            ;

            // The SDK-side target is created new for each call.
            var result = new ReqReturnCounterTicketNS.ReqReturnCounterTicket();

            CopyValue copyValueClass = new CopyValue();
            // The flag is false because the source is the library-side request.
            copyValueClass.CopyTo(false, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
