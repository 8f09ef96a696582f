/*
 * Converts a sequence-library ReqNotifyAuthenticate into the device-library
 * AppReqExtNotifyAuthenticate. This is the opposite direction to the Event converters' ToReqSdkIF,
 * since here the SDK-side request is the input. A twelve-row table lists the properties to carry,
 * and one CopyValue call with flag true fills a new output object.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.AppReqExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /// <summary>
    /// Applicationからの認証制御の連携
    /// </summary>
    internal class NotifyAuthenticateParameter
    {
        /// <summary>
        /// Private because only the static ToReqMessage is used.
        /// </summary>
        private NotifyAuthenticateParameter()
        {

        }

        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input)
        {

            // The twelve rows cover the authentication device, connect type and state, the user
            // with its information, data and authority, Track, Message, and the two parameter
            // lists. The first column names the device-library output type.
            string[,] map =
            {
                {"AppReqExtNotifyAuthenticate.ApplicationRegistration", "ReqNotifyAuthenticate.ApplicationRegistration"},
                {"AppReqExtNotifyAuthenticate.AuthenticationDevice", "ReqNotifyAuthenticate.AuthenticationDevice"},
                {"AppReqExtNotifyAuthenticate.ConfirmConnectType", "ReqNotifyAuthenticate.ConfirmConnectType"},
                {"AppReqExtNotifyAuthenticate.AuthenticationState", "ReqNotifyAuthenticate.AuthenticationState"},
                {"AppReqExtNotifyAuthenticate.User","ReqNotifyAuthenticate.User"},
                {"AppReqExtNotifyAuthenticate.Track","ReqNotifyAuthenticate.Track"},
                {"AppReqExtNotifyAuthenticate.Message","ReqNotifyAuthenticate.Message"},
                {"AppReqExtNotifyAuthenticate.UserInformation","ReqNotifyAuthenticate.UserInformation"},
                {"AppReqExtNotifyAuthenticate.AnyParameterList","ReqNotifyAuthenticate.AnyParameterList"},
                {"AppReqExtNotifyAuthenticate.AuthParameterList","ReqNotifyAuthenticate.AuthParameterList"},
                {"AppReqExtNotifyAuthenticate.UserDataInfo","ReqNotifyAuthenticate.UserDataInfo"},
                {"AppReqExtNotifyAuthenticate.UserAuthority","ReqNotifyAuthenticate.UserAuthority"}
            };
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate output = new AppReqExtNotifyAuthenticate();
            CopyValue cv = new CopyValue();
            // This passes true, as the response converters do, because the input is the
            // second-column type, even though this is a request.
            cv.CopyTo(true, map, input, output);

            return output;
        }
    }
}
