/*
 * Converts a SequenceAuth IF ReqNotifyAuthenticate into the message-library
 * AppReqExtNotifyAuthenticate. This request goes from Config to Message, the reverse of the Event
 * request converters, which map message requests into IF types. ToReqMessage names twelve member
 * pairs and lets CopyValue.CopyTo fill a fresh output.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using AppReqType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate;
    using ReqType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate;

    /// <summary>
    /// Notification Of Eventのパラメーターを解釈して各クラスに格納する
    /// </summary>
    /// <remarks>
    /// Notification Of Eventのパラメーターを解釈して各クラスに格納する
    /// </remarks>
    internal class NotifyAuthenticateParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private NotifyAuthenticateParameter()
        {
        }

        /// <summary>
        /// ConfigからMessageの変換を行う
        /// </summary>
        /// <param name="input">
        /// ReqNotifyAuthenticate
        /// </param>
        /// <returns>
        /// AppReqExtNotifyAuthenticate
        /// </returns>
        /// <remarks>
        /// ConfigからMessageの変換を行う
        /// </remarks>
        public static AppReqType ToReqMessage(ReqType input)
        {
            // There are twelve rows. Column 0 is the message-library destination and column 1 the
            // IF source, the same column layout used in every other table in these files. A member
            // with no row here is not named to CopyTo.
            string[,] key = {
                    // Key
                    // Element of AppReqExtNotifyAuthenticate
                    { "AppReqExtNotifyAuthenticate.ApplicationRegistration", "ReqNotifyAuthenticate.ApplicationRegistration" },
                    { "AppReqExtNotifyAuthenticate.AuthenticationDevice", "ReqNotifyAuthenticate.AuthenticationDevice" },
                    { "AppReqExtNotifyAuthenticate.ConfirmConnectType", "ReqNotifyAuthenticate.ConfirmConnectType" },
                    { "AppReqExtNotifyAuthenticate.AuthenticationState", "ReqNotifyAuthenticate.AuthenticationState" },
                    { "AppReqExtNotifyAuthenticate.User", "ReqNotifyAuthenticate.User" },
                    { "AppReqExtNotifyAuthenticate.Track", "ReqNotifyAuthenticate.Track" },
                    { "AppReqExtNotifyAuthenticate.Message", "ReqNotifyAuthenticate.Message" },
                    { "AppReqExtNotifyAuthenticate.UserInformation", "ReqNotifyAuthenticate.UserInformation" },
                    { "AppReqExtNotifyAuthenticate.AnyParameterList", "ReqNotifyAuthenticate.AnyParameterList" },
                    { "AppReqExtNotifyAuthenticate.AuthParameterList", "ReqNotifyAuthenticate.AuthParameterList" },
                    { "AppReqExtNotifyAuthenticate.UserDataInfo", "ReqNotifyAuthenticate.UserDataInfo" },
                    { "AppReqExtNotifyAuthenticate.UserAuthority", "ReqNotifyAuthenticate.UserAuthority" },
                };

            // The output is created per call and returned after the copy.
            var output = new AppReqType();

            var cp = new CopyValue();
            // The flag is true because the message-library object is the destination, even though
            // this is a request rather than a response.
            cp.CopyTo(true, key, input, output);

            return output;
        }
    }
}
