/*
 * Converts control-data messages in both directions. The message library's DevReqExtGetControlData
 * becomes the SDK's ReqGetControlData, and the SDK's ResGetControlData becomes
 * DevResExtGetControlData. In both cases a name-pair table and a new output object go to
 * CopyValue.CopyTo, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventGetControlDataParameter
    {
        private EventGetControlDataParameter() { }

        public static IF.ReqGetControlDataNS.ReqGetControlData ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData input)
        {
            // Four same-named members are paired, with the input type on the left, so the call
            // below passes false.
            string[,] pairs = 
            {
                {"DevReqExtGetControlData.ApplicationRegistration","ReqGetControlData.ApplicationRegistration"},
                {"DevReqExtGetControlData.DeviceInformation","ReqGetControlData.DeviceInformation"},
                {"DevReqExtGetControlData.ObtainCondition","ReqGetControlData.ObtainCondition"},
                {"DevReqExtGetControlData.Langcode","ReqGetControlData.Langcode"},
            };

            var output = new IF.ReqGetControlDataNS.ReqGetControlData();

            CopyValue cp = new CopyValue();
            cp.CopyTo(false, pairs, input, output);

            return output;
        }

        public static MessageAuthBrowser4_9Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData ToResMessage(IF.ResGetControlDataNS.ResGetControlData input)
        {
            // The response maps Result and SelectionData, and its left column names the output
            // type rather than the input.
            string[,] pairs = 
            {
                {"DevResExtGetControlData.Result","ResGetControlData.Result"},
                {"DevResExtGetControlData.SelectionData","ResGetControlData.SelectionData"},
            };

            var output = new MessageAuthBrowser4_9Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();

            CopyValue cp = new CopyValue();
            // True matches the output-first table, the opposite of the request conversion.
            cp.CopyTo(true, pairs, input, output);

            return output;
        }
    }
}
