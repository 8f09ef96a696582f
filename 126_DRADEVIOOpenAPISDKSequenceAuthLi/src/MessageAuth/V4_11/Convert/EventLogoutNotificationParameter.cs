/*
 * Converts an incoming logout-notification report from the message-library type into the
 * SequenceAuth IF RptLogoutNotification. This runs one way only, because a report has no response
 * to convert back. ToReqSdkIF builds a fresh output, lists the field pairs and lets
 * CopyValue.CopyTo fill it.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevRptExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification;
    using RptOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventLogoutNotificationParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventLogoutNotificationParameter()
        {
        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevRptExtLogoutNotification
        /// </param>
        /// <returns>
        /// ConfigのRptLogoutNotification
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static RptOutputType ToReqSdkIF(DevRptExtType input)
        {
            // Four rows pair a path on the message-library report in column 0 with the matching
            // path on the IF report in column 1. LogoutMethod is the only member beyond the common
            // registration, device and user fields.
            string[,] key = {
                    {"DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration"},
                    {"DevRptExtLogoutNotification.DeviceInformation", "RptLogoutNotification.DeviceInformation"},
                    {"DevRptExtLogoutNotification.User", "RptLogoutNotification.User"},
                    {"DevRptExtLogoutNotification.LogoutMethod", "RptLogoutNotification.LogoutMethod"},
            };

            RptOutputType output = new RptOutputType();

            CopyValue cp = new CopyValue();
            // The flag is false because the message-library object is the source. The filled
            // output is then returned as is.
            cp.CopyTo(false, key, input, output);

            return output;

        }

    }

}
