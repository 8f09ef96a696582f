/*
 * Converts the get-data exchange. ToReqSdkIF copies DevReqExtGetData into the SDK's ReqGetData,
 * and ToResMessage copies the SDK's ResGetData into DevResExtGetData. Each method creates its own
 * table of member-path pairs and a new target, then calls CopyValue.CopyTo. The two share no
 * state.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventGetDataParameter
    {
        /// <summary>
        /// The private constructor keeps the class static-only.
        /// </summary>
        private EventGetDataParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtGetDataNS.DevReqExtGetData input)
        {
            // Six pairs, left side DevReqExtGetData and right side ReqGetData, including
            // ControlValueList and ObtainCondition.
            string[,] conversionTable = new string[,]
            {
                {"DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration"},
                {"DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation"},
                {"DevReqExtGetData.Screen", "ReqGetData.Screen"},
                {"DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList"},
                {"DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition"},
                {"DevReqExtGetData.Langcode", "ReqGetData.Langcode"},
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData();

            // The flag is false because this is the message-to-SDK direction.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetDataNS.DevResExtGetData ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData input)
        {
            // There are seven pairs, the largest response table in these files. The left column
            // names the output DevResExtGetData.
            string[,] conversionTable = new string[,]
            {
                {"DevResExtGetData.Result", "ResGetData.Result"},
                {"DevResExtGetData.Type", "ResGetData.Type"},
                {"DevResExtGetData.Message", "ResGetData.Message"},
                {"DevResExtGetData.ControlList", "ResGetData.ControlList"},
                {"DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData"},
                {"DevResExtGetData.DisplayControl", "ResGetData.DisplayControl"},
                {"DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen"},
            };

            // A new target is created on each call.
            DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetDataNS.DevResExtGetData output = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetDataNS.DevResExtGetData();

            // The flag is true because this is the SDK-to-message direction.
            new CopyValue().CopyTo(true, conversionTable, input, output);
            return output;
        }
    }
}
