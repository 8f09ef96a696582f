/*
 * Converts an incoming close-screen report from the message-library type into the SequenceAuth IF
 * RptNotifyCloseScreen. There is no response conversion. ToReqSdkIF creates the output, names four
 * field pairs and passes the copying to CopyValue.CopyTo.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevRptExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen;
    using RptOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventNotifyCloseScreenParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventNotifyCloseScreenParameter()
        {
        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevRptExtNotifyCloseScreen
        /// </param>
        /// <returns>
        /// ConfigのRptNotifyCloseScreen
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static RptOutputType ToReqSdkIF(DevRptExtType input)
        {
            // Column 0 holds the source path on the message-library report and column 1 the
            // destination path on the IF report. CloseInfo is the only row beyond the shared
            // registration, device and user fields, and any member left out here is not named to
            // CopyTo.
            string[,] key = {
                    {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
                    {"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
                    {"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"},
                    {"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"},
            };

            RptOutputType output = new RptOutputType();

            CopyValue cp = new CopyValue();
            // The flag is false because the message object is the source, matching the other
            // report and request conversions in these files.
            cp.CopyTo(false, key, input, output);

            return output;

        }

    }

}
