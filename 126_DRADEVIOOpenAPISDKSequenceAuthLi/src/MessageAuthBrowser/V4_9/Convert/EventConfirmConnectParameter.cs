/*
 * Maps the connection-confirmation exchange in both directions between the message library and the
 * SDK types. ToReqSdkIF builds a ReqConfirmConnect from a DevReqExtConfirmConnect, and
 * ToResMessage builds a DevResExtConfirmConnect from a ResConfirmConnect. Each method delegates
 * the copy to CopyValue.CopyTo through a name-pair table.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventConfirmConnectParameter
    {
        private EventConfirmConnectParameter() { }

        public static MessageAuthBrowser4_9Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect ToResMessage(IF.ResConfirmConnectNS.ResConfirmConnect input)
        {
            // The response carries only Result, so this single row makes up the whole mapping; the
            // left column names the output type.
            string[,] pairs = 
            {
                {"DevResExtConfirmConnect.Result","ResConfirmConnect.Result"},
            };

            var output = new MessageAuthBrowser4_9Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();

            CopyValue cp = new CopyValue();
            // True goes with the output-first table above.
            cp.CopyTo(true, pairs, input, output);

            return output;
        }

        public static IF.ReqConfirmConnectNS.ReqConfirmConnect ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect input)
        {
            // The request maps just ApplicationRegistration and DeviceInformation, listed
            // input-first, which is why the call below passes false.
            string[,] pairs = 
            {
                {"DevReqExtConfirmConnect.ApplicationRegistration","ReqConfirmConnect.ApplicationRegistration"},
                {"DevReqExtConfirmConnect.DeviceInformation","ReqConfirmConnect.DeviceInformation"},
            };

            var output = new IF.ReqConfirmConnectNS.ReqConfirmConnect();

            CopyValue cp = new CopyValue();
            cp.CopyTo(false, pairs, input, output);

            return output;
        }

    }
}
