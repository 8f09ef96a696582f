using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetAccountMapNS;

/// <summary>
/// Do data structure conversion.
/// </summary>
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{

    /// <summary>
    /// Convert DevicePramerter
    /// </summary>
    internal class EventGetAccountMapParameter
    {
        /// <summary>
        /// Not instantiable.
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }

        /// <summary>
        /// conversion of MessageAuth's "Request Parameter" data structure ==> Sequence Lib's "Request Parameter" data structure
        /// </summary>
        /// <param name="input">Request Parameter</param>
        /// <returns>", "Request Parameter"</returns>
        public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {

            // The row strings are checked only at run time, so a renamed member such as
            // FaxMapRequest must be changed here too. The size [5, 2] must match the row count.
            string[,] copyDataList = new string[5, 2] {
                { "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration" },
                { "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation" },
                { "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User" },
                { "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType" },
                { "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest" }
            };

            // A fresh request object is created for each call.
            ReqGetAccountMap outp = new ReqGetAccountMap();

            CopyValue copyer = new CopyValue();
            // false, as in all conversions toward Sequence Lib types.
            copyer.CopyTo(false, copyDataList, input, outp);

            return outp;


        }


        /// <summary>
        /// conversion of Sequence Lib's "Response Parameter" data structure ==> MessageAuth's "Response Parameter" data structure
        /// </summary>
        /// <param name="input">Response Parameter</param>
        /// <returns>Response Parameter</returns>
        public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
        {

            // AccountMapType appears in both the request and the response tables. Each is mapped
            // separately, and neither is copied from the other.
            string[,] copyDataList = new string[3, 2] {
                { "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" },
                { "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" },
                { "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap" }
            };

            // A new response instance is created per call.
            DevResExtGetAccountMap outp = new DevResExtGetAccountMap();

            CopyValue copyer = new CopyValue();
            // true, as in the other ToResMessage methods.
            copyer.CopyTo(true, copyDataList, input, outp);

            return outp;

        }

      }

}
