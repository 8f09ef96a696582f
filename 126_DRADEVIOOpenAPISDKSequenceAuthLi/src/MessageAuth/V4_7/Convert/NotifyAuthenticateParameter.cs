/*
 * Builds the outgoing AppReqExtNotifyAuthenticate message from the interface-layer
 * ReqNotifyAuthenticate. It names eleven property pairs in a table and passes them, with a new
 * output object, to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.AppReqExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class NotifyAuthenticateParameter
    {
        private NotifyAuthenticateParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticate input)
        {
            // The left column names the message being built and the right column the interface
            // source, the same column order the device-request converters use even though the
            // direction is reversed.
            string[,] name = new string[,] {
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
            AppReqExtNotifyAuthenticate output = new AppReqExtNotifyAuthenticate();
            // true, matching the other conversions in which the interface type is the source.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }
    }
}
