using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtConfirmConnectNS;

/// <summary>
/// Do data structure conversion.
/// </summary>
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{

    /// <summary>
    /// Convert DevicePramerter
    /// </summary>
    internal class EventConfirmConnectParameter
    {
        /// <summary>
        /// Not instantiable.
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }

        /// <summary>
        /// conversion of Sequence Lib's "Response Parameter" data structure ==> MessageAuth's "Response Parameter" data structure
        /// </summary>
        /// <param name="input">Response Parameter</param>
        /// <returns>Response Parameter</returns>
        public static DevResExtConfirmConnect ToResMessage(ResConfirmConnect input)
        {

            // The response carries only Result. Any other ResConfirmConnect member needs its own
            // row here and the first dimension raised.
            string[,] copyDataList = new string[1, 2] {
                { "DevResExtConfirmConnect.Result", "ResConfirmConnect.Result" }
            };

            // A new response instance is created per call.
            DevResExtConfirmConnect outp = new DevResExtConfirmConnect();


            CopyValue copyer = new CopyValue();
            // true marks the Sequence Lib to MessageAuth direction, as in the other ToResMessage
            // methods.
            copyer.CopyTo(true, copyDataList, input, outp);

            return outp;

        }

        /// <summary>
        /// conversion of MessageAuth's "Request Parameter" data structure ==> Sequence Lib's "Request Parameter" data structure
        /// </summary>
        /// <param name="input">Request Parameter</param>
        /// <returns>", "Request Parameter"</returns>
        public static ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {

            // The first column names the DevReqExt member and the second the ReqConfirmConnect
            // member. The size [2, 2] must match the row count.
            string[,] copyDataList = new string[2, 2] {
                { "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" },
                { "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" }
            };

            ReqConfirmConnect outp = new ReqConfirmConnect();

            CopyValue copyer = new CopyValue();
            // false, as in the other ToReqSdkIF methods.
            copyer.CopyTo(false, copyDataList, input, outp);

            return outp;

        }
    }

}
