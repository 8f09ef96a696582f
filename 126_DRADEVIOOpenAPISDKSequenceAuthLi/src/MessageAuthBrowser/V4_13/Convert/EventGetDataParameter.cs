using System;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Converts the get-data request and response between the device message and the SDK form.
    /// </summary>
    class EventGetDataParameter
    {
        /// <summary>
        /// The private constructor blocks instances; only the static converters are used.
        /// </summary>
        private EventGetDataParameter()
        {
        }
        /// <summary>
        /// Convert from (Dev Req Ext Get Data) to (Req Get Data)
        /// </summary>
        /// <param name="input">Dev Req Ext Get Data</param>
        /// <returns>Req Get Data</returns>
        public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {
            // The first column is the message-side field and the second the SDK-side field. The
            // false flag below is used for this message-to-SDK direction.
            string[,] copyItems = new string[,]{

                {"DevReqExtGetData.ApplicationRegistration","ReqGetData.ApplicationRegistration"},
                {"DevReqExtGetData.DeviceInformation","ReqGetData.DeviceInformation"},
                {"DevReqExtGetData.Screen","ReqGetData.Screen"},
                {"DevReqExtGetData.Langcode","ReqGetData.Langcode"}

            };

            ReqGetData output = new ReqGetData();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }

        /// <summary>
        /// Convert from (Res SDk Get Data) to (Res Message Get Data)
        /// </summary>
        /// <param name="input">Res Sdk Get Data</param>
        /// <returns>ResMessageGetData</returns>
        public static DevResExtGetData ToResMessage(ResGetData input)
        {
            // Type and OptionalMessageData are returned along with Result. Any other SDK field
            // never reaches the device unless a row is added here.
            string[,] copyItems = new string[,]{

                {"DevResExtGetData.Result","ResGetData.Result"},
                {"DevResExtGetData.Type","ResGetData.Type"},
                {"DevResExtGetData.OptionalMessageData","ResGetData.OptionalMessageData"}

            };

            // The true flag is used for SDK to message.
            DevResExtGetData output = new DevResExtGetData();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(true, copyItems, input, output);

            // Return output
            return output;
        }
    }
}
