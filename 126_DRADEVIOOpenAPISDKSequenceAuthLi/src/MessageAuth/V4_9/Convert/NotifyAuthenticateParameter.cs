/*
 * Converts a library notify-authenticate request into the AppReqExtNotifyAuthenticate message
 * type. Unlike the Event converters, the request data here flows from the library type to the
 * message type. ToReqMessage lists twelve property paths, including authentication state, user
 * data and the parameter lists, and has CopyValue.CopyTo fill a new output that it then returns.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using URes = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.AppResExtNotifyAuthenticateNS;
using UReq = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.AppReqExtNotifyAuthenticateNS;

using SequenceAuthResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyAuthenticateNS;
using SequenceAuthReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// The notify authenticate parameter.
    /// </summary>
    class NotifyAuthenticateParameter
    {
        /// <summary>
        /// Because the constructor is private, only the static converter is used.
        /// </summary>
        private NotifyAuthenticateParameter(){}

        /// <summary>
        /// Converts the data(SequenceAuthLibrary.IF) for request to the request message.
        /// </summary>
        /// <param name="input">The data for request. (SequenceAuthLibrary.IF)</param>
        /// <returns>The request message.</returns>
        public static UReq.AppReqExtNotifyAuthenticate ToReqMessage(SequenceAuthReqIF.ReqNotifyAuthenticate input)
        {
            // Each of the twelve rows gives the message-side path first and the library path
            // second, with the same property name on both sides. A property missing from this
            // table has no other copy step in this method, so any new field on either type needs a
            // row here.
            string[,] copyTargetList = new string[,]
            {
                {"AppReqExtNotifyAuthenticate.ApplicationRegistration", "ReqNotifyAuthenticate.ApplicationRegistration"},
                {"AppReqExtNotifyAuthenticate.AuthenticationDevice", "ReqNotifyAuthenticate.AuthenticationDevice"},
                {"AppReqExtNotifyAuthenticate.ConfirmConnectType", "ReqNotifyAuthenticate.ConfirmConnectType"},
                {"AppReqExtNotifyAuthenticate.AuthenticationState", "ReqNotifyAuthenticate.AuthenticationState"},
                {"AppReqExtNotifyAuthenticate.User", "ReqNotifyAuthenticate.User"},
                {"AppReqExtNotifyAuthenticate.Track", "ReqNotifyAuthenticate.Track"},
                {"AppReqExtNotifyAuthenticate.Message", "ReqNotifyAuthenticate.Message"},
                {"AppReqExtNotifyAuthenticate.UserInformation", "ReqNotifyAuthenticate.UserInformation"},
                {"AppReqExtNotifyAuthenticate.AnyParameterList", "ReqNotifyAuthenticate.AnyParameterList"},
                {"AppReqExtNotifyAuthenticate.AuthParameterList", "ReqNotifyAuthenticate.AuthParameterList"},
                {"AppReqExtNotifyAuthenticate.UserDataInfo", "ReqNotifyAuthenticate.UserDataInfo"},
                {"AppReqExtNotifyAuthenticate.UserAuthority", "ReqNotifyAuthenticate.UserAuthority"}
            };

            UReq.AppReqExtNotifyAuthenticate output =
                new UReq.AppReqExtNotifyAuthenticate();

            CopyValue copyValue = new CopyValue();
            // true is passed, as in the other library-to-message conversions in these files,
            // including ToResMessage and the settings converters.
            copyValue.CopyTo(true, copyTargetList,
                input, output);

            return output;
        }
    }
}
