/*
 * Converts screen-request messages between the message library and the SDK. ToReqSdkIF builds a
 * ReqGetScreen from a DevReqExtGetScreen, and ToResMessage builds a DevResExtGetScreen from a
 * ResGetScreen. Both methods create a new output object and delegate the copying to
 * CopyValue.CopyTo through a name-pair table.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventGetScreenParameter
    {
        private EventGetScreenParameter() { }

        public static IF.ReqGetScreenNS.ReqGetScreen ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen input)
        {
            // Four same-named members are listed input first, including EventInfo and Langcode.
            string[,] pairs = 
            {
                {"DevReqExtGetScreen.ApplicationRegistration","ReqGetScreen.ApplicationRegistration"},
                {"DevReqExtGetScreen.DeviceInformation","ReqGetScreen.DeviceInformation"},
                {"DevReqExtGetScreen.EventInfo","ReqGetScreen.EventInfo"},
                {"DevReqExtGetScreen.Langcode","ReqGetScreen.Langcode"},
            };

            var output = new IF.ReqGetScreenNS.ReqGetScreen();

            CopyValue cp = new CopyValue();
            cp.CopyTo(false, pairs, input, output);

            return output;
        }

        public static MessageAuthBrowser4_9Library.IF.DevResExtGetScreenNS.DevResExtGetScreen ToResMessage(IF.ResGetScreenNS.ResGetScreen input)
        {
            // The response pairs only Result and Screen, and its left column names the output
            // type.
            string[,] pairs = 
            {
                {"DevResExtGetScreen.Result","ResGetScreen.Result"},
                {"DevResExtGetScreen.Screen","ResGetScreen.Screen"},
            };

            var output = new MessageAuthBrowser4_9Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();

            CopyValue cp = new CopyValue();
            // True is passed for the output-first table, while the request conversion passes
            // false.
            cp.CopyTo(true, pairs, input, output);

            return output;
        }

    }
}
