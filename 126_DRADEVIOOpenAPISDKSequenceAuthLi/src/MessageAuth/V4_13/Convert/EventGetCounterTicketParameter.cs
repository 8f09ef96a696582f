using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetCounterTicketNS;

/// <summary>
/// Do data structure conversion.
/// </summary>
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{

    /// <summary>
    /// Convert DevicePramerter
    /// </summary>
    internal class EventGetCounterTicketParameter
    {
        /// <summary>
        /// Not instantiable.
        /// </summary>
        private EventGetCounterTicketParameter()
        {
        }

        /// <summary>
        /// conversion of Sequence Lib's "Response Parameter" data structure ==> MessageAuth's "Response Parameter" data structure
        /// </summary>
        /// <param name="input">Response Parameter</param>
        /// <returns>Response Parameter</returns>
        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {

            // The first column names the DevResExt output and the second the ResGetCounterTicket
            // input. The size [3, 2] must equal the row count.
            string[,] copyDataList = new string[3, 2] {
                { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" },
                { "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User" },
                { "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket" }
            };

            // A new response instance is created per call.
            DevResExtGetCounterTicket outp = new DevResExtGetCounterTicket();

            CopyValue copyer = new CopyValue();
            // true, as in the other ToResMessage methods.
            copyer.CopyTo(true, copyDataList, input, outp);

            return outp;

        }

        /// <summary>
        /// conversion of MessageAuth's "Request Parameter" data structure ==> Sequence Lib's "Request Parameter" data structure
        /// </summary>
        /// <param name="input">Request Parameter</param>
        /// <returns>", "Request Parameter"</returns>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {

            // The member names are written exactly as declared, including ReqestCounterInfo. A row
            // must spell the property as it stands, or that member will not match.
            string[,] copyDataList = new string[5, 2] {
                { "DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration" },
                { "DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation" },
                { "DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User" },
                { "DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo" },
                { "DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo" }
            };

            // A fresh request object is created for each call.
            ReqGetCounterTicket outp = new ReqGetCounterTicket();

            CopyValue copyer = new CopyValue();
            // false, as in all conversions toward Sequence Lib types.
            copyer.CopyTo(false, copyDataList, input, outp);

            return outp;

        }

      }

}
