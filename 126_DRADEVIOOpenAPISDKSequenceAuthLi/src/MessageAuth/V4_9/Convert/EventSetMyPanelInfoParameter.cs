using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRes = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtSetMyPanelInfoNS;
using DReq = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtSetMyPanelInfoNS;

using Res = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;
using Req = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// The event to set MyPanel information parameter.
    /// </summary>
    class EventSetMyPanelInfoParameter
    {
        /// <summary>
        /// Private so the class is never instantiated.
        /// </summary>
        private EventSetMyPanelInfoParameter(){}

        /// <summary>
        /// Converts the request message(device => shared server) to the data(SequenceAuthLibrary.IF) for request.
        /// </summary>
        /// <param name="input">The request message. (device => shared server)</param>
        /// <returns>The data for request. (SequenceAuthLibrary.IF)</returns>
        public static Req.ReqSetMyPanelInfo ToReqSdkIF(DReq.DevReqExtSetMyPanelInfo input)
        {
            // MyPanelInfo is the payload. Langcode is passed along with it as in the other
            // settings requests.
            string[,] removeTargetList = new string[,] 
            {
                {"DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration"},
                {"DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation"},
                {"DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User"},
                {"DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode"},
                {"DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo"}
            };

            Req.ReqSetMyPanelInfo output =
                new Req.ReqSetMyPanelInfo();

            CopyValue copyValue = new CopyValue();
            // Uses false, like the other device-to-library conversions.
            copyValue.CopyTo(false, removeTargetList,
                input, output);

            return output;
        }

        /// <summary>
        /// Converts the response data(SequenceAuthLibrary.IF) to the response message(shared server => device).
        /// </summary>
        /// <param name="input">The response data. (SequenceAuthLibrary.IF)</param>
        /// <returns>The response message. (shared server => device)</returns>
        public static DRes.DevResExtSetMyPanelInfo ToResMessage(Res.ResSetMyPanelInfo input)
        {
            // Only Result is returned for this request.
            string[,] copyTargetList = new string[,]
            {
                {"DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result"}
            };

            DRes.DevResExtSetMyPanelInfo output =
                new DRes.DevResExtSetMyPanelInfo();

            CopyValue copyValue = new CopyValue();
            // Uses true, as every conversion into a device message does.
            copyValue.CopyTo(true, copyTargetList,
                input, output);

            return output;
        }
    }
}
