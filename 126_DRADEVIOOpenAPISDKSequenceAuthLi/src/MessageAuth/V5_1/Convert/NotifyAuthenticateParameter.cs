/*
 * Converts a notify-authenticate request from the sequence library into a new request object of
 * the message library by table-driven copying. ToReqMessage creates an empty target, builds a
 * table of property paths, and hands the table, the input and the target to CopyValue.CopyTo. Each
 * call allocates its own table and result, so calls share no state.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    internal class NotifyAuthenticateParameter
    {

        /// <summary>
        /// The private constructor blocks instantiation, so the class is used only through its
        /// static method.
        /// </summary>
        private NotifyAuthenticateParameter()
        {

        }

        public static DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate ToReqMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input)
        {
            // Each row pairs a path on the outgoing message (first column) with the path of the
            // same name on the input request (second column); twelve properties are listed.
            string[,] copyList = new string[,] {
                {"AppReqExtNotifyAuthenticate.ApplicationRegistration","ReqNotifyAuthenticate.ApplicationRegistration"},
                {"AppReqExtNotifyAuthenticate.AuthenticationDevice","ReqNotifyAuthenticate.AuthenticationDevice"},
                {"AppReqExtNotifyAuthenticate.ConfirmConnectType","ReqNotifyAuthenticate.ConfirmConnectType"},
                {"AppReqExtNotifyAuthenticate.AuthenticationState","ReqNotifyAuthenticate.AuthenticationState"},
                {"AppReqExtNotifyAuthenticate.User","ReqNotifyAuthenticate.User"},
                {"AppReqExtNotifyAuthenticate.Track","ReqNotifyAuthenticate.Track"},
                {"AppReqExtNotifyAuthenticate.Message","ReqNotifyAuthenticate.Message"},
                {"AppReqExtNotifyAuthenticate.UserInformation","ReqNotifyAuthenticate.UserInformation"},
                {"AppReqExtNotifyAuthenticate.AnyParameterList","ReqNotifyAuthenticate.AnyParameterList"},
                {"AppReqExtNotifyAuthenticate.AuthParameterList","ReqNotifyAuthenticate.AuthParameterList"},
                {"AppReqExtNotifyAuthenticate.UserDataInfo","ReqNotifyAuthenticate.UserDataInfo"},
                {"AppReqExtNotifyAuthenticate.UserAuthority","ReqNotifyAuthenticate.UserAuthority"},
            };

            // A new instance is made on every call, so nothing from an earlier conversion carries
            // over.
            DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate ret = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate();

            // The input is passed as the source and the new message as the target, in that order
            // after the table.
            new CopyValue().CopyTo(true, copyList, input, ret);

            return ret;



        }

    }
}
