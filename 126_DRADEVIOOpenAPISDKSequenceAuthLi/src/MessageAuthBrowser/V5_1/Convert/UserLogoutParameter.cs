/*
 * Converts an SDK user-logout request into the message library's AppReqExtUserLogout by copying
 * the property paths listed in a table with CopyValue.CopyTo. The class has only a private
 * constructor and is used through its static method.
 */
using DRADEVIO.OpenAPISDK;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtUserLogoutNS;
using MIN = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class UserLogoutParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private UserLogoutParameter()
        {
            // 何もしないコンストラクタ
        }

        /// <summary>
        /// SDK引数リクエスト変換
        /// </summary>
        /// <param name="input">SDKリクエスト</param>
        /// <returns>メッセージリクエスト</returns>
        public static AppReqExtUserLogout ToReqMessage(MIN.ReqUserLogoutNS.ReqUserLogout input)
        {
            // ApplicationRegistration is the only mapped property, so nothing else from the input
            // is named for copying.
            string[,] paramMap = new string[,]
            {
                // MessageField,                    SDKField,
                {"AppReqExtUserLogout.ApplicationRegistration",             "ReqUserLogout.ApplicationRegistration"},
            };

            AppReqExtUserLogout message = new AppReqExtUserLogout();
            new CopyValue().CopyTo(true, paramMap, input, message);

            return message;
        }
    }
}
