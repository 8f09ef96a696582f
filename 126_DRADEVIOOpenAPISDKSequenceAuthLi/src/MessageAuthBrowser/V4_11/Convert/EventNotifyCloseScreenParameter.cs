/*
 * Turns a screen-close notification in the V4_11 message form (DevRptExtNotifyCloseScreen) into
 * the SDK's RptNotifyCloseScreen. A static method builds a path-pairing table and creates an empty
 * result, then leaves the field transfer to CopyValue.CopyTo. Nothing is kept between calls, and
 * the private constructor keeps the class from being instantiated.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// 画面終了通知（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class EventNotifyCloseScreenParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifyCloseScreenParameter()
        {
        }
        #endregion

        #region Method

        #region GetDeviceResult
        /// <summary>
        /// 画面終了通知(GetDeviceResult)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen input)
        {
            // Rows pair message paths (left) with SDK paths (right). CloseInfo is the one member
            // beyond the application, device and user trio shared with the other notification
            // conversions.
            string[,] relateListMessageToSdkIF =
            {
                { "DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration" },
                { "DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation" },
                { "DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User" },
                { "DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo" }
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen result = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen();

            CopyValue copy = new CopyValue();
            // The false flag matches the other message-to-SDK conversions here, which all pass
            // false.
            copy.CopyTo(false, relateListMessageToSdkIF, input, result);

            // The caller receives a fresh SDK object per call.
            return result;
        }
        #endregion

        #endregion
    }
}
