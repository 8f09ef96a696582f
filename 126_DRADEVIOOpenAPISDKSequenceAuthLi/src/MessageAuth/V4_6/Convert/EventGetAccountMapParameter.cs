/*
 * Converts the account-map exchange. ToReqSdkIF copies an incoming DevReqExtGetAccountMap into the
 * SDK's ReqGetAccountMap, and ToResMessage copies the SDK's ResGetAccountMap into a
 * DevResExtGetAccountMap. Both follow the same steps: a pair table, a new target, then
 * CopyValue.CopyTo. They share no state.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventGetAccountMapParameter
    {
        /// <summary>
        /// The private constructor allows static use only.
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap input)
        {
            // There are five member pairs; AccountMapType and FaxMapRequest are the members not
            // common to most other requests here.
            string[,] conversionTable = new string[,]
            {
                {"DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User", "ReqGetAccountMap.User"},
                {"DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType"},
                {"DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest"},
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap();

            // The flag is false because this direction writes the SDK type.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS.ResGetAccountMap input)
        {
            // ToResMessage never sees the request, so the response's AccountMapType comes only
            // from ResGetAccountMap.
            string[,] conversionTable = new string[,]
            {
                {"DevResExtGetAccountMap.Result", "ResGetAccountMap.Result"},
                {"DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType"},
                {"DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap"},
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap output = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();

            // The flag is true because this direction writes the message-library type.
            new CopyValue().CopyTo(true, conversionTable, input, output);
            return output;
        }
    }
}
