/*
 * Converts an SDK authenticate-notification request into the version 4.12 application request
 * message. This runs in the opposite direction to the Event converters. The twelve member paths,
 * from application registration through user authority, are passed with a true flag to
 * CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;
using msgAppReq = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.AppReqExtNotifyAuthenticateNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class NotifyAuthenticateParameter
    {
        private NotifyAuthenticateParameter(
            )
        {
        }

        public static msgAppReq::AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticate input)
        {
            msgAppReq::AppReqExtNotifyAuthenticate output = new msgAppReq::AppReqExtNotifyAuthenticate();
            // The left column names the application message member and the right column the SDK
            // member. Authentication device, connection type, state and the user and auth
            // parameter lists all keep identical names on both sides.
            var maps = new string[,]
            {
                {"AppReqExtNotifyAuthenticate.ApplicationRegistration","ReqNotifyAuthenticate.ApplicationRegistration"},
                { "AppReqExtNotifyAuthenticate.AuthenticationDevice","ReqNotifyAuthenticate.AuthenticationDevice"},
                { "AppReqExtNotifyAuthenticate.ConfirmConnectType","ReqNotifyAuthenticate.ConfirmConnectType"},
                { "AppReqExtNotifyAuthenticate.AuthenticationState","ReqNotifyAuthenticate.AuthenticationState"},
                { "AppReqExtNotifyAuthenticate.User","ReqNotifyAuthenticate.User"},
                { "AppReqExtNotifyAuthenticate.Track","ReqNotifyAuthenticate.Track"},
                { "AppReqExtNotifyAuthenticate.Message","ReqNotifyAuthenticate.Message"},
                { "AppReqExtNotifyAuthenticate.UserInformation","ReqNotifyAuthenticate.UserInformation"},
                { "AppReqExtNotifyAuthenticate.AnyParameterList","ReqNotifyAuthenticate.AnyParameterList"},
                { "AppReqExtNotifyAuthenticate.AuthParameterList","ReqNotifyAuthenticate.AuthParameterList"}
            ,{ "AppReqExtNotifyAuthenticate.UserDataInfo","ReqNotifyAuthenticate.UserDataInfo"}
            ,{ "AppReqExtNotifyAuthenticate.UserAuthority","ReqNotifyAuthenticate.UserAuthority"}
            };
            // The flag is true because the left-column type is the output, the same pairing seen
            // in the other message-building converters.
            new CopyValue().CopyTo(true, maps, input, output);
            return output;
        }

    }


}
