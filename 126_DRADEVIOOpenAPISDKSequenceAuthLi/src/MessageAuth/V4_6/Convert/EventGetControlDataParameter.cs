/*
 * Converts the control-data exchange. ToReqSdkIF maps DevReqExtGetControlData to the SDK's
 * ReqGetControlData, and ToResMessage maps ResGetControlData back to DevResExtGetControlData. Each
 * call builds a local pair table, creates a new target and lets CopyValue.CopyTo copy the listed
 * members.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventGetControlDataParameter
    {
        /// <summary>
        /// The private constructor keeps the class static-only.
        /// </summary>
        private EventGetControlDataParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData input)
        {
            // Four pairs, left side DevReqExtGetControlData and right side ReqGetControlData,
            // matched by the same member name on both sides.
            string[,] conversionTable = new string[,]
            {
                {"DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration"},
                {"DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation"},
                {"DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition"},
                {"DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode"},
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData();

            // The flag is false because this is the message-to-SDK direction.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.ResGetControlData input)
        {
            // Two pairs carry Result and SelectionData; the left column names the output type.
            string[,] conversionTable = new string[,]
            {
                {"DevResExtGetControlData.Result", "ResGetControlData.Result"},
                {"DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData"},
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData output = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();

            // The flag is true because this is the SDK-to-message direction.
            new CopyValue().CopyTo(true, conversionTable, input, output);
            return output;
        }
    }
}
