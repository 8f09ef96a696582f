/*
 * Converts an SDK notify-authenticate request into the outgoing application request message by
 * copying eleven named members with CopyValue.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.AppReqExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class NotifyAuthenticateParameter
    {
        private NotifyAuthenticateParameter()
        {
        }

        public static AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticate input)
        {
            // The first column names the output message type and the second names the SDK input,
            // which goes with the true flag below. The declared row count of 11 must match the
            // rows listed.
            string[,] copyNames = new string[11, 2] {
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
                {"AppReqExtNotifyAuthenticate.UserDataInfo", "ReqNotifyAuthenticate.UserDataInfo"}
            };

            AppReqExtNotifyAuthenticate rc = new AppReqExtNotifyAuthenticate();
            // The new message object is the target, and only the listed members are passed to the
            // copy.
            new CopyValue().CopyTo(true, copyNames, input, rc);
            return rc;
        }
    }
}
