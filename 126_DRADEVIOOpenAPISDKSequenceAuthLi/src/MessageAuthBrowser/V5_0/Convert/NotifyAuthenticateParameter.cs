/*
 * Converts an SDK ReqNotifyAuthenticate into the message library's AppReqExtNotifyAuthenticate.
 * ToReqMessage creates an empty message object and passes it, with the input, to CopyValue.CopyTo
 * along with a table of thirteen name pairs running from ApplicationRegistration to CostCenter.
 * Each row puts the message-side name in the first column and the SDK-side name in the second,
 * even though the data goes from SDK to message. The flag passed to CopyTo is true, as in the
 * other request converters here. The method sets no field itself, so every value in the output
 * comes through CopyTo and that table.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyAuthenticateNS;
using ReqMessageIF = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate;
using ResMessageIF = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtNotifyAuthenticateNS.AppResExtNotifyAuthenticate;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.MessageCommon;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    /// <summary>
    /// NotifyAuthenticate情報を変換するクラス
    /// </summary>
    class NotifyAuthenticateParameter
    {
        #region Constructors
        /// <summary>
        /// The constructor is private, so the class cannot be instantiated from outside and only
        /// holds the static conversion method.
        /// </summary>
        private NotifyAuthenticateParameter()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// NotifyAuthenticateにリクエスト情報を設定
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqMessageIF ToReqMessage(ReqNotifyAuthenticate input)
        {
            // コピー元とコピー先の定義
            String[,] items = new String[,]{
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
                {"AppReqExtNotifyAuthenticate.UserAuthority", "ReqNotifyAuthenticate.UserAuthority"},
                {"AppReqExtNotifyAuthenticate.CostCenter", "ReqNotifyAuthenticate.CostCenter"}
            };

            // 引数と戻り値の型が違うので要注意             
            ReqMessageIF output = new ReqMessageIF();

            // 共通関数を呼ぶ             
            new CopyValue().CopyTo(true, items, input, output);

            // 取得した情報を返す
            return output;
        }
        #endregion

        #region Data Members

        #endregion

    }
}
