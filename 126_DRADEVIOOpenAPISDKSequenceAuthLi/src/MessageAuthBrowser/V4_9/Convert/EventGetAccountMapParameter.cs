/*
 * Converts an account-map request from the message library into the SDK's ReqGetAccountMap, and
 * converts the SDK's ResGetAccountMap back into DevResExtGetAccountMap. Both methods list the
 * members to carry as TypeName.Member pairs and leave the copying to CopyValue.CopyTo, creating a
 * new output object on each call.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventGetAccountMapParameter
    {
        private EventGetAccountMapParameter() { }

        public static IF.ReqGetAccountMapNS.ReqGetAccountMap ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap input)
        {
            // Five members map by the same name, input type on the left; the same AccountMapType
            // member also appears in the response table below.
            string[,] pairs = 
            {
                {"DevReqExtGetAccountMap.ApplicationRegistration","ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation","ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User","ReqGetAccountMap.User"},
                {"DevReqExtGetAccountMap.AccountMapType","ReqGetAccountMap.AccountMapType"},
                {"DevReqExtGetAccountMap.FaxMapRequest","ReqGetAccountMap.FaxMapRequest"},
            };

            var output = new IF.ReqGetAccountMapNS.ReqGetAccountMap();

            CopyValue cp = new CopyValue();
            cp.CopyTo(false, pairs, input, output);

            return output;
        }

        public static MessageAuthBrowser4_9Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap ToResMessage(IF.ResGetAccountMapNS.ResGetAccountMap input)
        {
            // In this response table the left column names the output DevResExtGetAccountMap, so
            // the pairs read target first. AccountMapType is paired here alongside Result and
            // AccountMap.
            string[,] pairs = 
            {
                {"DevResExtGetAccountMap.Result","ResGetAccountMap.Result"},
                { "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" },
                {"DevResExtGetAccountMap.AccountMap","ResGetAccountMap.AccountMap"},
            };

            var output = new MessageAuthBrowser4_9Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();

            CopyValue cp = new CopyValue();
            // True is passed for the output-first layout, unlike the false used by ToReqSdkIF.
            cp.CopyTo(true, pairs, input, output);

            return output;
        }
    }
}
