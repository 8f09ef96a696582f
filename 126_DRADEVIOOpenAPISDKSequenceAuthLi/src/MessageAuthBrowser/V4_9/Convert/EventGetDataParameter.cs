/*
 * Converts get-data messages between the message library and the SDK. ToReqSdkIF maps
 * DevReqExtGetData to ReqGetData, and ToResMessage maps ResGetData to DevResExtGetData. Each
 * method creates a new output and passes it to CopyValue.CopyTo together with a table of
 * member-name pairs.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventGetDataParameter
    {
        private EventGetDataParameter() { }

        public static IF.ReqGetDataNS.ReqGetData ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevReqExtGetDataNS.DevReqExtGetData input)
        {
            // Four same-named members are paired, with the input type in the left column.
            string[,] pairs = 
            {
                {"DevReqExtGetData.ApplicationRegistration","ReqGetData.ApplicationRegistration"},
                {"DevReqExtGetData.DeviceInformation","ReqGetData.DeviceInformation"},
                {"DevReqExtGetData.Screen","ReqGetData.Screen"},
                {"DevReqExtGetData.Langcode","ReqGetData.Langcode"},
            };

            var output = new IF.ReqGetDataNS.ReqGetData();

            CopyValue cp = new CopyValue();
            cp.CopyTo(false, pairs, input, output);

            return output;
        }

        public static MessageAuthBrowser4_9Library.IF.DevResExtGetDataNS.DevResExtGetData ToResMessage(IF.ResGetDataNS.ResGetData input)
        {
            // The response pairs Result, Type and OptionalMessageData; its left column names the
            // output DevResExtGetData.
            string[,] pairs = 
            {
                {"DevResExtGetData.Result","ResGetData.Result"},
                {"DevResExtGetData.Type","ResGetData.Type"},
                {"DevResExtGetData.OptionalMessageData","ResGetData.OptionalMessageData"},
            };

            var output = new MessageAuthBrowser4_9Library.IF.DevResExtGetDataNS.DevResExtGetData();

            CopyValue cp = new CopyValue();
            // True goes with the output-first table; ToReqSdkIF passes false for its input-first
            // one.
            cp.CopyTo(true, pairs, input, output);

            return output;
        }
    }
}
