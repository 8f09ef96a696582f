/*
 * Converts the set-default-application exchange between V4_11 message types and SDK types.
 * ToReqSdkIF maps an incoming DevReqExtSetDefaultApplication onto the SDK's
 * ReqSetDefaultApplication. ToResMessage maps the SDK's ResSetDefaultApplication back onto a
 * DevResExtSetDefaultApplication. Both methods use a table of paired property paths, a new result
 * object and one CopyValue.CopyTo call. The flag is false in the request direction and true in the
 * response direction.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// デフォルトアプリ設定（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class EventSetDefaultApplicationParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventSetDefaultApplicationParameter()
        {
        }
        #endregion

        #region Method

        #region GetDeviceResult
        /// <summary>
        /// デフォルトアプリ設定(GetDeviceResult)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication input)
        {
            // Six rows. DefaultApplicationInfo, Track and Langcode are mapped in addition to the
            // application, device and user members, and each row keeps the same member name on
            // both sides.
            string[,] relateListMessageToSdkIF =
            {
                { "DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration" },
                { "DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation" },
                { "DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User" },
                { "DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo" },
                { "DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track" },
                { "DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode" }
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication result = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication();

            CopyValue copy = new CopyValue();
            // false, as for every message-to-SDK conversion in these files.
            copy.CopyTo(false, relateListMessageToSdkIF, input, result);

            // The returned object is new on each call.
            return result;
        }
        #endregion

        #region SetDeviceResult
        /// <summary>
        /// デフォルトアプリ設定(SetDeviceResult)の戻り値の変換を行います。
        /// </summary>
        /// <param name="input">戻り値のインスタンス</param>
        /// <returns>変換した戻り値のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS.ResSetDefaultApplication input)
        {
            // Unlike most responses here, which carry only Result or Result plus User, this one
            // also carries Message back to the message side.
            string[,] relateListMessageToSdkIF =
            {
                { "DevResExtSetDefaultApplication.Result","ResSetDefaultApplication.Result" },
                { "DevResExtSetDefaultApplication.Message","ResSetDefaultApplication.Message" }
            };

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication result = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();

            CopyValue copy = new CopyValue();
            // true because the SDK response is the source and the message is the result.
            copy.CopyTo(true, relateListMessageToSdkIF, input, result);

            // Only Result and Message are set by this method.
            return result;
        }
        #endregion

        #endregion
    }
}
