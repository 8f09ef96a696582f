using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetDataNS;

/// <summary>
/// Do data structure conversion.
/// </summary>
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{

    /// <summary>
    /// Convert DevicePramerter
    /// </summary>
    internal class EventGetDataParameter
    {
        /// <summary>
        /// Not instantiable.
        /// </summary>
        private EventGetDataParameter()
        {
        }

        /// <summary>
        /// conversion of MessageAuth's "Request Parameter" data structure ==> Sequence Lib's "Request Parameter" data structure
        /// </summary>
        /// <param name="input">Request Parameter</param>
        /// <returns>", "Request Parameter"</returns>
        public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {

            // Screen, ControlValueList and ObtainCondition are mapped only here and in the
            // matching Sequence Lib type. The size [6, 2] must equal the row count.
            string[,] copyDataList = new string[6, 2] {
                { "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" },
                { "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation" },
                { "DevReqExtGetData.Screen", "ReqGetData.Screen" },
                { "DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList" },
                { "DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition" },
                { "DevReqExtGetData.Langcode", "ReqGetData.Langcode" }
            };

            // A fresh request object is created for each call.
            ReqGetData outp = new ReqGetData();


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
        public static DevResExtGetData ToResMessage(ResGetData input)
        {

            // The type order matches the request table, with the DevResExt name first, even though
            // DevResExt is now the output. The size [7, 2] must equal the row count.
            string[,] copyDataList = new string[7, 2] {
                { "DevResExtGetData.Result", "ResGetData.Result" },
                { "DevResExtGetData.Type", "ResGetData.Type" },
                { "DevResExtGetData.Message", "ResGetData.Message" },
                { "DevResExtGetData.ControlList", "ResGetData.ControlList" },
                { "DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData" },
                { "DevResExtGetData.DisplayControl", "ResGetData.DisplayControl" },
                { "DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen" }
            };

            // A new response instance is created per call.
            DevResExtGetData outp = new DevResExtGetData();


            CopyValue copyer = new CopyValue();
            // true, as in the other ToResMessage methods.
            copyer.CopyTo(true, copyDataList, input, outp);

            return outp;



        }

      }

}
