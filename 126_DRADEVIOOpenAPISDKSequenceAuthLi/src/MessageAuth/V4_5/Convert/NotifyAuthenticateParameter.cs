/*
 * Builds a MessageAuth 4.5 AppReqExtNotifyAuthenticate from a SequenceAuth ReqNotifyAuthenticate
 * with one member-name table passed to CopyValue.CopyTo. It runs in the opposite direction to the
 * Event converters: the input is the SequenceAuth type and the result is the MessageAuth type, and
 * there is no response method. The private constructor leaves the static ToReqMessage as the only
 * way in.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtNotifyAuthenticateNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;

    /// <summary>
    /// V4.5通知認証変換クラス
    /// </summary>
    /// <remarks>
    /// </remarks>
    internal class NotifyAuthenticateParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private NotifyAuthenticateParameter()
        {
        }

        /// <summary>
        /// V3.7メッセージ認証通知認証要求変換
        /// </summary>
        /// <param name="input">通知認証要求</param>
        public static AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticate input)
        {
            // Eleven rows. The first column names the AppReqExt result and the second the
            // ReqNotifyAuthenticate input. A member missing from this table is not passed to
            // CopyTo, so new members on either type need a row here.
            string[,] copyList =
            {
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
            };

            AppReqExtNotifyAuthenticate res = new AppReqExtNotifyAuthenticate();
            // True, because the result is the MessageAuth type, as with the response converters.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);
        }

    }
}
