/*
 * Converts the SDK's ReqNotifyAuthenticate, a user-authentication notification request, into the
 * V4_11 message AppReqExtNotifyAuthenticate. The static method builds a thirteen-row table that
 * pairs message paths with SDK paths, creates an empty message and lets CopyValue.CopyTo fill it.
 * Unlike the DevReq and DevRpt conversions, which go from message to SDK, this one goes from SDK
 * to message. It therefore passes true. The class is stateless and its constructor is private.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// ユーザー認証_利用者情報認証の通知（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class NotifyAuthenticateParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private NotifyAuthenticateParameter()
        {
        }
        #endregion

        #region Method

        #region NotifyAuthenticate
        /// <summary>
        /// ユーザー認証_利用者情報認証の通知(NotifyAuthenticate)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input)
        {
            // The left column names the AppReqExtNotifyAuthenticate message member, which is the
            // result here. The right column names the ReqNotifyAuthenticate source member. User,
            // authority, cost center and the two parameter lists are all carried. A member missing
            // from these thirteen rows has no mapping in this method.
            string[,] relateListMessageToSdkIF =
            {
                { "AppReqExtNotifyAuthenticate.ApplicationRegistration","ReqNotifyAuthenticate.ApplicationRegistration" },
                { "AppReqExtNotifyAuthenticate.AuthenticationDevice","ReqNotifyAuthenticate.AuthenticationDevice" },
                { "AppReqExtNotifyAuthenticate.ConfirmConnectType","ReqNotifyAuthenticate.ConfirmConnectType" },
                { "AppReqExtNotifyAuthenticate.AuthenticationState","ReqNotifyAuthenticate.AuthenticationState" },
                { "AppReqExtNotifyAuthenticate.User","ReqNotifyAuthenticate.User" },
                { "AppReqExtNotifyAuthenticate.Track","ReqNotifyAuthenticate.Track" },
                { "AppReqExtNotifyAuthenticate.Message","ReqNotifyAuthenticate.Message" },
                { "AppReqExtNotifyAuthenticate.UserInformation","ReqNotifyAuthenticate.UserInformation" },
                { "AppReqExtNotifyAuthenticate.AnyParameterList","ReqNotifyAuthenticate.AnyParameterList" },
                { "AppReqExtNotifyAuthenticate.AuthParameterList","ReqNotifyAuthenticate.AuthParameterList" },
                { "AppReqExtNotifyAuthenticate.UserDataInfo","ReqNotifyAuthenticate.UserDataInfo" },
                { "AppReqExtNotifyAuthenticate.UserAuthority","ReqNotifyAuthenticate.UserAuthority" },
                { "AppReqExtNotifyAuthenticate.CostCenter","ReqNotifyAuthenticate.CostCenter" }
            };

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate result = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate();

            CopyValue copy = new CopyValue();
            // true because the SDK request is the source and the message is built from it,
            // consistent with the other SDK-to-message conversions here.
            copy.CopyTo(true, relateListMessageToSdkIF, input, result);

            // A new message object is built on every call.
            return result;
        }
        #endregion

        #endregion
    }
}
