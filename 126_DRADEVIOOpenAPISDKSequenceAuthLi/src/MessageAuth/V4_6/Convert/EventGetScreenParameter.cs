/*
 * Converts the get-screen exchange. ToReqSdkIF maps DevReqExtGetScreen into the SDK's
 * ReqGetScreen, and ToResMessage maps ResGetScreen into DevResExtGetScreen. Each method builds a
 * local table of member-path pairs and a new target, then has CopyValue.CopyTo copy the listed
 * members.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventGetScreenParameter
    {
        /// <summary>
        /// The private constructor keeps the class static-only.
        /// </summary>
        private EventGetScreenParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen input)
        {
            // Four pairs; EventInfo is the member specific to this request.
            string[,] conversionTable = new string[,]
            {
                {"DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration"},
                {"DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation"},
                {"DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo"},
                {"DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode"},
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen();

            // The flag is false because this is the message-to-SDK direction.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetScreenNS.DevResExtGetScreen ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS.ResGetScreen input)
        {
            // Three pairs: Result, Screen and PreCheck. The left column names the output type.
            string[,] conversionTable = new string[,]
            {
                {"DevResExtGetScreen.Result", "ResGetScreen.Result"},
                {"DevResExtGetScreen.Screen", "ResGetScreen.Screen"},
                {"DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck"},
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetScreenNS.DevResExtGetScreen output = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();

            // The flag is true because this is the SDK-to-message direction.
            new CopyValue().CopyTo(true, conversionTable, input, output);
            return output;
        }
    }
}
