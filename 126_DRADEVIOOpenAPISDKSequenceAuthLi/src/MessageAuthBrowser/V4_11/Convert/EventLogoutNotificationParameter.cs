/*
 * Turns a logout notification in the V4_11 message form (DevRptExtLogoutNotification) into the
 * SDK's RptLogoutNotification. The single static method builds a table that pairs message property
 * paths with SDK property paths. It then creates an empty result and passes the table, the input
 * and the result to CopyValue.CopyTo, which carries out the field transfer. The class holds no
 * state, and its private constructor means callers only use the static method.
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
    internal class EventLogoutNotificationParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventLogoutNotificationParameter()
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
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification input)
        {
            // Each row pairs a path on the incoming message (first column) with the matching path
            // on the SDK object (second column). Only these four members are named, so a field
            // added to either type has no row here until one is added.
            string[,] relateListMessageToSdkIF =
            {
                { "DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration" },
                { "DevRptExtLogoutNotification.DeviceInformation", "RptLogoutNotification.DeviceInformation" },
                { "DevRptExtLogoutNotification.User", "RptLogoutNotification.User" },
                { "DevRptExtLogoutNotification.LogoutMethod", "RptLogoutNotification.LogoutMethod" }
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification result = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification();

            CopyValue copy = new CopyValue();
            // false is passed here, as in every message-to-SDK conversion in these files. The
            // SDK-to-message conversions pass true, so keep that pairing when reusing this
            // pattern.
            copy.CopyTo(false, relateListMessageToSdkIF, input, result);

            // A new object is built on every call, so results from separate calls never share an
            // instance.
            return result;
        }
        #endregion

        #endregion
    }
}
