/*
 * Converts an SDK NotifyAuthenticate request into the AppReqExt message type by building a table
 * of property paths and passing it, with a newly created target object, to CopyValue.CopyTo. Each
 * row pairs a path on the AppReqExt message (first column) with the matching path on the SDK
 * request (second column), and every row uses the same property name on both sides. The class is a
 * static helper with no shared state, so calls need no particular order.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// NotifyAuthenticateの変換に関わるプログラム
    /// </summary>
    class NotifyAuthenticateParameter
    {
        /// <summary>
        /// Private so the class cannot be instantiated; the conversion is reached only through the
        /// static method.
        /// </summary>
        private NotifyAuthenticateParameter()
        {
        }

        /// <summary>
        /// The table has thirteen field pairs, and only the paths named in it are passed to CopyTo,
        /// so a field added to either message type needs its own row here.
        /// </summary>
        public static AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticate input)
        {
            // コピー対象情報
            string[,] copyList =
                {
                    {"AppReqExtNotifyAuthenticate.ApplicationRegistration",         "ReqNotifyAuthenticate.ApplicationRegistration"},
                    {"AppReqExtNotifyAuthenticate.AuthenticationDevice",            "ReqNotifyAuthenticate.AuthenticationDevice"},
                    {"AppReqExtNotifyAuthenticate.ConfirmConnectType",              "ReqNotifyAuthenticate.ConfirmConnectType"},
                    {"AppReqExtNotifyAuthenticate.AuthenticationState",             "ReqNotifyAuthenticate.AuthenticationState"},
                    {"AppReqExtNotifyAuthenticate.User",                            "ReqNotifyAuthenticate.User"},
                    {"AppReqExtNotifyAuthenticate.Track",                           "ReqNotifyAuthenticate.Track"},
                    {"AppReqExtNotifyAuthenticate.Message",                         "ReqNotifyAuthenticate.Message"},
                    {"AppReqExtNotifyAuthenticate.UserInformation",                 "ReqNotifyAuthenticate.UserInformation"},
                    {"AppReqExtNotifyAuthenticate.AnyParameterList",                "ReqNotifyAuthenticate.AnyParameterList"},
                    {"AppReqExtNotifyAuthenticate.AuthParameterList",               "ReqNotifyAuthenticate.AuthParameterList"},
                    {"AppReqExtNotifyAuthenticate.UserDataInfo",                    "ReqNotifyAuthenticate.UserDataInfo"},
                    {"AppReqExtNotifyAuthenticate.UserAuthority",                   "ReqNotifyAuthenticate.UserAuthority"},
                    {"AppReqExtNotifyAuthenticate.CostCenter",                      "ReqNotifyAuthenticate.CostCenter"}
                };


            AppReqExtNotifyAuthenticate reqMessage = new AppReqExtNotifyAuthenticate();
            // The flag is true in each request conversion in these files and false in the response
            // conversion, while the table always lists the application-side path first.
            new CopyValue().CopyTo(true, copyList, input, reqMessage);

            // A new message object is built on every call, so the caller's input object is not
            // used as the result.
            return reqMessage;
        }
    }
}
