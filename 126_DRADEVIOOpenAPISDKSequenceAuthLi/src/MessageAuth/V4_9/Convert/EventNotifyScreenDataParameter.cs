using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRes = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtNotifyScreenDataNS;
using DReq = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyScreenDataNS;

using Res = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;
using Req = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// The event to notify screen data parameter.
    /// </summary>
    class EventNotifyScreenDataParameter
    {
        /// <summary>
        /// Private so the class is never instantiated.
        /// </summary>
        private EventNotifyScreenDataParameter(){}

        /// <summary>
        /// Converts the request message(device => shared server) to the data(SequenceAuthLibrary.IF) for request.
        /// </summary>
        /// <param name="input">The request message. (device => shared server)</param>
        /// <returns>The data for request. (SequenceAuthLibrary.IF)</returns>
        public static Req.ReqNotifyScreenData ToReqSdkIF(DReq.DevReqExtNotifyScreenData input)
        {
            // Screen, ControlValueList and Langcode are the members specific to this request.
            // Langcode keeps that exact casing on both sides, so a renamed member must be renamed
            // here too.
            string[,] removeTargetList = new string[,] 
            {
                {"DevReqExtNotifyScreenData.ApplicationRegistration", "ReqNotifyScreenData.ApplicationRegistration"},
                {"DevReqExtNotifyScreenData.DeviceInformation", "ReqNotifyScreenData.DeviceInformation"},
                {"DevReqExtNotifyScreenData.Screen", "ReqNotifyScreenData.Screen"},
                {"DevReqExtNotifyScreenData.ControlValueList", "ReqNotifyScreenData.ControlValueList"},
                {"DevReqExtNotifyScreenData.Langcode", "ReqNotifyScreenData.Langcode"}
            };
			
			
            Req.ReqNotifyScreenData output =
                new Req.ReqNotifyScreenData();

            CopyValue copyValue = new CopyValue();
            // Uses false, as the other device-to-library conversions do.
            copyValue.CopyTo(false, removeTargetList,
                input, output);
			
            return output;
        }

        /// <summary>
        /// Converts the response data(SequenceAuthLibrary.IF) to the response message(shared server => device).
        /// </summary>
        /// <param name="input">The response data. (SequenceAuthLibrary.IF)</param>
        /// <returns>The response message. (shared server => device)</returns>
        public static DRes.DevResExtNotifyScreenData ToResMessage(Res.ResNotifyScreenData input)
        {
            // The reply to screen data carries only Result.
            string[,] copyTargetList = new string[,]
            {
                {"DevResExtNotifyScreenData.Result", "ResNotifyScreenData.Result"}
            };

            DRes.DevResExtNotifyScreenData output =
                    new DRes.DevResExtNotifyScreenData();

            CopyValue copyValue = new CopyValue();
            // Uses true, like every library-to-device conversion.
            copyValue.CopyTo(true, copyTargetList,
                input, output);

            return output;
        }
    }
}
