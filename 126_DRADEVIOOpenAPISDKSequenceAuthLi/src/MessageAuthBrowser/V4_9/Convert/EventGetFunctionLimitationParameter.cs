/*
 * Maps function-limitation messages in both directions. ToResMessage turns the SDK's
 * ResGetFunctionLimitation into DevResExtGetFunctionLimitation, and ToReqSdkIF turns the message
 * library's DevReqExtGetFunctionLimitation into ReqGetFunctionLimitation. Each method builds a
 * TypeName.Member pair table and lets CopyValue.CopyTo fill a new output object.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventGetFunctionLimitationParameter
    {
        private EventGetFunctionLimitationParameter() { }

        public static MessageAuthBrowser4_9Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation ToResMessage(IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation input)
        {
            // Result, User and FunctionLimitation are paired, and the output type is named in the
            // left column.
            string[,] pairs = 
            {
                {"DevResExtGetFunctionLimitation.Result","ResGetFunctionLimitation.Result"},
                {"DevResExtGetFunctionLimitation.User","ResGetFunctionLimitation.User"},
                {"DevResExtGetFunctionLimitation.FunctionLimitation","ResGetFunctionLimitation.FunctionLimitation"},
            };

            var output = new MessageAuthBrowser4_9Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();

            CopyValue cp = new CopyValue();
            // True is passed for this output-first layout.
            cp.CopyTo(true, pairs, input, output);

            return output;
        }

        public static IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation input)
        {
            // Three members map by the same name, input first: ApplicationRegistration,
            // DeviceInformation and User.
            string[,] pairs = 
            {
                {"DevReqExtGetFunctionLimitation.ApplicationRegistration","ReqGetFunctionLimitation.ApplicationRegistration"},
                {"DevReqExtGetFunctionLimitation.DeviceInformation","ReqGetFunctionLimitation.DeviceInformation"},
                {"DevReqExtGetFunctionLimitation.User","ReqGetFunctionLimitation.User"},
            };

            var output = new IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation();

            CopyValue cp = new CopyValue();
            // False matches the input-first order of this request table.
            cp.CopyTo(false, pairs, input, output);

            return output;
        }
    }
}
