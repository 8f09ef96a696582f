/*
 * Converts an SDK-side ReqNotifyAuthenticate into the library-side AppReqExtNotifyAuthenticate. It
 * is the only converter here whose library-side type name starts with App rather than Dev. A
 * twelve-row table pairs same-named members, a new target is created, and one CopyValue.CopyTo
 * call does the copying before the target is returned.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// ÔF\óM
    /// </summary>
    internal class NotifyAuthenticateParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private NotifyAuthenticateParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static MessageAuth4_10Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input)
        {
            // Unlike the Dev request tables, this request runs from SDK side to library side, so
            // the first column, still the library-side path, is the target. There is no
            // DeviceInformation row; AuthenticationDevice follows ApplicationRegistration instead.
            string[,] copyInfo =
                {
                    {
                        "AppReqExtNotifyAuthenticate.ApplicationRegistration",
                        "ReqNotifyAuthenticate.ApplicationRegistration"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.AuthenticationDevice",
                        "ReqNotifyAuthenticate.AuthenticationDevice"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.ConfirmConnectType",
                        "ReqNotifyAuthenticate.ConfirmConnectType"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.AuthenticationState",
                        "ReqNotifyAuthenticate.AuthenticationState"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.User",
                        "ReqNotifyAuthenticate.User"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.Track",
                        "ReqNotifyAuthenticate.Track"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.Message",
                        "ReqNotifyAuthenticate.Message"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.UserInformation",
                        "ReqNotifyAuthenticate.UserInformation"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.AnyParameterList",
                        "ReqNotifyAuthenticate.AnyParameterList"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.AuthParameterList",
                        "ReqNotifyAuthenticate.AuthParameterList"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.UserDataInfo",
                        "ReqNotifyAuthenticate.UserDataInfo"
                    },
                    {
                        "AppReqExtNotifyAuthenticate.UserAuthority",
                        "ReqNotifyAuthenticate.UserAuthority"
                    },
                }
            // The trailing comma after the UserAuthority row is legal C#, so a thirteenth row can
            // be appended without editing that row.
            ;

            // A new library-side target is created per call.
            var result = new MessageAuth4_10Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate();

            CopyValue copyValueClass = new CopyValue();
            // The flag is true, as in the other SDK-to-library conversions here, even though this
            // is a request rather than a response: in these files the flag tracks the direction of
            // the copy, not the kind of message.
            copyValueClass.CopyTo(true, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
