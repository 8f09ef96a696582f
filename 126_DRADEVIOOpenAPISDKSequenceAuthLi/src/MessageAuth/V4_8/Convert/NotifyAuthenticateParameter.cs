/*
 * Converts the library's ReqNotifyAuthenticate outward into the app-side
 * AppReqExtNotifyAuthenticate message. It does this by passing an eleven-row table of
 * property-name pairs to CopyValue.CopyTo. Here the target is the message type and the source is
 * the library type, the reverse of the ToReqSdkIF converters.
 */
using System;
using System.Collections.Generic;
using AppReq = DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtNotifyAuthenticateNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class NotifyAuthenticateParameter
    {
        private NotifyAuthenticateParameter()
        {
        }

        public static AppReq.AppReqExtNotifyAuthenticate ToReqMessage( ReqIF.ReqNotifyAuthenticate input)
        {
            // The first column names the outgoing message and the second names the library
            // request. Beyond user and registration data, the rows carry authentication details:
            // AuthenticationDevice, ConfirmConnectType, AuthenticationState, UserInformation,
            // AuthParameterList and UserDataInfo.
            string[,] svPropTable = new string[,]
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
            };

            AppReq.AppReqExtNotifyAuthenticate ret = new AppReq.AppReqExtNotifyAuthenticate();
            // The flag is true, with the input being the type named in the second column.
            new CopyValue().CopyTo( true, svPropTable, input, ret );

            return ret;
        }
    }
}
