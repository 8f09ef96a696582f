using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetControlDataNS;

/// <summary>
/// Do data structure conversion.
/// </summary>
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{

    /// <summary>
    /// Convert DevicePramerter
    /// </summary>
    internal class EventGetControlDataParameter
    {
        /// <summary>
        /// Not instantiable.
        /// </summary>
        private EventGetControlDataParameter()
        {
        }

        /// <summary>
        /// conversion of MessageAuth's "Request Parameter" data structure ==> Sequence Lib's "Request Parameter" data structure
        /// </summary>
        /// <param name="input">Request Parameter</param>
        /// <returns>", "Request Parameter"</returns>
        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {

            // The MessageAuth name is first and the Sequence Lib name second. The size [4, 2] must
            // equal the row count.
            string[,] copyDataList = new string[4, 2] {
                { "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" },
                { "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation" },
                { "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition" },
                { "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode" }
            };

            // A fresh request object is created for each call.
            ReqGetControlData outp = new ReqGetControlData();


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
        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {

            // Only Result and SelectionData are returned to the device. Any other
            // ResGetControlData member needs a row here.
            string[,] copyDataList = new string[2, 2] {
                { "DevResExtGetControlData.Result", "ResGetControlData.Result" },
                { "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData" }
            };

            // A new response instance is created per call.
            DevResExtGetControlData outp = new DevResExtGetControlData();

            CopyValue copyer = new CopyValue();
            // true, as in the other ToResMessage methods.
            copyer.CopyTo(true, copyDataList, input, outp);

            return outp;

        }

    }

}
