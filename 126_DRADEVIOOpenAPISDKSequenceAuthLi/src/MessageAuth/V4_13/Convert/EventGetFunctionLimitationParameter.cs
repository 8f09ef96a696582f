using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetFunctionLimitationNS;

/// <summary>
/// Do data structure conversion.
/// </summary>
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{

    /// <summary>
    /// Convert DevicePramerter
    /// </summary>
    internal class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// Not instantiable.
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

        /// <summary>
        /// conversion of Sequence Lib's "Response Parameter" data structure ==> MessageAuth's "Response Parameter" data structure
        /// </summary>
        /// <param name="input">Response Parameter</param>
        /// <returns>Response Parameter</returns>
        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {

            // The first column names the DevResExt output and the second the
            // ResGetFunctionLimitation input. The size [3, 2] must match the row count.
            string[,] copyDataList = new string[3, 2] {
                { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" },
                { "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User" },
                { "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation" }
            };

            // A new response instance is created per call.
            DevResExtGetFunctionLimitation outp = new DevResExtGetFunctionLimitation();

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
        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {

            // The request carries only the application, device and user. The size [3, 2] must
            // match the row count.
            string[,] copyDataList = new string[3, 2] {
                { "DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration" },
                { "DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation" },
                { "DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User" }
            };

            // A fresh request object is created for each call.
            ReqGetFunctionLimitation outp = new ReqGetFunctionLimitation();


            CopyValue copyer = new CopyValue();
            // false, as in all conversions toward Sequence Lib types.
            copyer.CopyTo(false, copyDataList, input, outp);

            return outp;


        }

    }

}
