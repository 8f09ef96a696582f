using System;

using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Converts the control-data request and response between the device message and the SDK form.
    /// </summary>
    class EventGetControlDataParameter
    {
        /// <summary>
        /// The private constructor blocks instances; only the static converters are used.
        /// </summary>
        private EventGetControlDataParameter() 
        {
        }
        /// <summary>
        /// Convert from (Dev Req Ext Get Control Data) to (Req Get Control Data)
        /// </summary>
        /// <param name="input">Dev Req Ext Get Control Data</param>
        /// <returns>Req Get Control Data</returns>
        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {
            // The first column is the message-side field and the second the SDK-side field.
            // Langcode must match the property's casing exactly, because the compiler does not
            // check these strings.
            string[,] copyItems = new string[,]{
                {"DevReqExtGetControlData.ApplicationRegistration","ReqGetControlData.ApplicationRegistration"},
                {"DevReqExtGetControlData.DeviceInformation","ReqGetControlData.DeviceInformation"},
                {"DevReqExtGetControlData.ObtainCondition","ReqGetControlData.ObtainCondition"},
                {"DevReqExtGetControlData.Langcode","ReqGetControlData.Langcode"}
            };

            ReqGetControlData output = new ReqGetControlData();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }

        /// <summary>
        /// Convert from (Res SDk Get Control Data) to (Res Message Get Control Data)
        /// </summary>
        /// <param name="input">Res Sdk Get Control Data</param>
        /// <returns>ResMessageGetControlData</returns>
        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {
            // Only Result and SelectionData reach the device. Other fields set on
            // ResGetControlData are dropped unless listed here.
            string[,] copyItems = new string[,]{
                
                {"DevResExtGetControlData.Result","ResGetControlData.Result"},
                {"DevResExtGetControlData.SelectionData","ResGetControlData.SelectionData"}
            };

            // The true flag is used for SDK to message; the message type stays in the first
            // column.
            DevResExtGetControlData output = new DevResExtGetControlData();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(true, copyItems, input, output);

            // Return output
            return output;
        }
    }
}
