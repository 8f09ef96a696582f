using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of an account conversion table acquisition execution request information.
    /// </summary>
    internal class EventGetAccountMapParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private EventGetAccountMapParameter() { }

        /// <summary>
        /// Conversion of an account conversion table acquisition execution request information.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap ToReqSdkIF(
            MessageAuth4_8Library.IF.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap input)
        {
            // The left column names the protocol request and the right the SDK request. Each
            // string must match its property name exactly.
            string[,] items =
            {
                { "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration" },
                { "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation" },
                { "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User" },
                { "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType" },
                { "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest" }
            };

            // A new SDK request is created per call.
            OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap outValue = new OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap();
            // The flag is false because this is the protocol-to-SDK direction.
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }

        /// <summary>
        /// Conversion of an account conversion table acquisition execution request information response.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap ToResMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS.ResGetAccountMap input)
        {
            // AccountMapType is mapped in both this response and the request. The two tables are
            // separate, so a change to one does not carry over to the other.
            string[,] items =
            {
                { "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" },
                { "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" },
                { "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap" }
            };

            // A new protocol response is created per call.
            OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap outValue = new OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
            // The flag is true because this is the SDK-to-protocol direction.
            new CopyValue().CopyTo(true, items, input, outValue);

            return outValue;
        }
    }
}
