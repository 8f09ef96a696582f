/*
 * Converts an SDK notify-authenticate request into the message library's
 * AppReqExtNotifyAuthenticate through one static method. A table pairs each message property path
 * with its SDK path. CopyValue.CopyTo then fills a new message from the input using that table,
 * with true as its first argument, as in the other request conversions.
 */
using DRADEVIO.OpenAPISDK;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtNotifyAuthenticateNS;
using MIN = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class NotifyAuthenticateParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private NotifyAuthenticateParameter()
        {
            // 何もしないコンストラクタ
        }

        /// <summary>
        /// SDK 引数リクエスト変換
        /// </summary>
        /// <param name="input">SDKリクエスト</param>
        /// <returns>メッセージリクエスト</returns>
        public static AppReqExtNotifyAuthenticate ToReqMessage(MIN.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input)
        {
            // The table has thirteen rows, and each pairs the same property name under the two
            // type prefixes. A property missing from this table is not named for copying.
            string[,] paramMap = new string[,]
            {
                // MessageField,                    SDKField,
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
                {"AppReqExtNotifyAuthenticate.CostCenter",                      "ReqNotifyAuthenticate.CostCenter"},
            };

            AppReqExtNotifyAuthenticate message = new AppReqExtNotifyAuthenticate();
            // The target is created on each call and returned after CopyTo has filled it.
            new CopyValue().CopyTo(true, paramMap, input, message);

            return message;
        }
    }
}
