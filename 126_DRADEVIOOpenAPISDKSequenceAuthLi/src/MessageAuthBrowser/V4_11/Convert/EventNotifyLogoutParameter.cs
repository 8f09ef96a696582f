/*
 * Converts the logout-notification exchange between V4_11 message types and SDK types. ToReqSdkIF
 * maps an incoming DevReqExtNotifyLogout request onto the SDK's ReqNotifyLogout. ToResMessage maps
 * the SDK's ResNotifyLogout answer back into a DevResExtNotifyLogout. Each method fills a new
 * result through a path-pairing table passed to CopyValue.CopyTo. The request direction uses false
 * and the response direction uses true.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// ログアウト通知（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class EventNotifyLogoutParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifyLogoutParameter()
        {
        }
        #endregion

        #region Method

        #region GetDeviceResult
        /// <summary>
        /// ログアウト通知(GetDeviceResult)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout input)
        {
            // Only the application, device and user members are mapped for the request; no
            // logout-specific member appears in this table.
            string[,] relateListMessageToSdkIF =
            {
                { "DevReqExtNotifyLogout.ApplicationRegistration","ReqNotifyLogout.ApplicationRegistration" },
                { "DevReqExtNotifyLogout.DeviceInformation","ReqNotifyLogout.DeviceInformation" },
                { "DevReqExtNotifyLogout.User","ReqNotifyLogout.User" }
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout result = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout();

            CopyValue copy = new CopyValue();
            // Message-to-SDK copy, hence false.
            copy.CopyTo(false, relateListMessageToSdkIF, input, result);

            return result;
        }
        #endregion

        #region SetDeviceResult
        /// <summary>
        /// ログアウト通知(SetDeviceResult)の戻り値の変換を行います。
        /// </summary>
        /// <param name="input">戻り値のインスタンス</param>
        /// <returns>変換した戻り値のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS.ResNotifyLogout input)
        {
            // The response carries a single member: only Result is mapped back into the message.
            string[,] relateListMessageToSdkIF =
            {
                { "DevResExtNotifyLogout.Result","ResNotifyLogout.Result" }
            };

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout result = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();

            CopyValue copy = new CopyValue();
            // SDK-to-message copy, hence true, as in the other ToResMessage methods.
            copy.CopyTo(true, relateListMessageToSdkIF, input, result);

            // A new message object is returned on each call.
            return result;
        }
        #endregion

        #endregion
    }
}
