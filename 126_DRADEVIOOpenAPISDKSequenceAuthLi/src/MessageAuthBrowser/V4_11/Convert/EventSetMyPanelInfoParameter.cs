/*
 * Converts the set-my-panel-info exchange between V4_11 message types and SDK types. ToReqSdkIF
 * maps an incoming DevReqExtSetMyPanelInfo onto the SDK's ReqSetMyPanelInfo. ToResMessage maps the
 * SDK's ResSetMyPanelInfo back onto a DevResExtSetMyPanelInfo. Each method fills a fresh result
 * through CopyValue.CopyTo driven by a path-pairing table, with false for the request and true for
 * the response.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// マイパネル情報設定（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class EventSetMyPanelInfoParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventSetMyPanelInfoParameter()
        {
        }
        #endregion

        #region Method

        #region GetDeviceResult
        /// <summary>
        /// マイパネル情報設定(GetDeviceResult)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo input)
        {
            // Five rows. Langcode and MyPanelInfo are mapped beside the application, device and
            // user members.
            string[,] relateListMessageToSdkIF =
            {
                { "DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration" },
                { "DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation" },
                { "DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User" },
                { "DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode" },
                { "DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo" }
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo result = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo();

            CopyValue copy = new CopyValue();
            // false because the request message is the source here.
            copy.CopyTo(false, relateListMessageToSdkIF, input, result);

            return result;
        }
        #endregion

        #region SetDeviceResult
        /// <summary>
        /// マイパネル情報設定(SetDeviceResult)の戻り値の変換を行います。
        /// </summary>
        /// <param name="input">戻り値のインスタンス</param>
        /// <returns>変換した戻り値のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS.ResSetMyPanelInfo input)
        {
            // The trailing comma after the single row is legal in a C# array initializer and does
            // not add a row, so the table still has one entry, Result.
            string[,] relateListMessageToSdkIF =
            {
                { "DevResExtSetMyPanelInfo.Result","ResSetMyPanelInfo.Result" },
            };

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo result = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();

            CopyValue copy = new CopyValue();
            // true because the SDK response is copied into the message.
            copy.CopyTo(true, relateListMessageToSdkIF, input, result);

            // A new response message is returned per call.
            return result;
        }
        #endregion

        #endregion
    }
}
