/*
 * Turns a DevRptExtLogoutNotification report into an RptLogoutNotification for the SDK side. It
 * does this by passing four member-path pairs, the input and a new target to CopyValue.CopyTo.
 * There is no reply conversion for this report.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevRptExtLogoutNotification

    internal class EventLogoutNotificationParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventLogoutNotificationParameter() { }

        public static IF.RptLogoutNotificationNS.RptLogoutNotification ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification input)
        {
            // The message-type path is in column one and the SDK path in column two. LogoutMethod
            // is the pair specific to this report.
            string[,] names = new string[,]{
                {"DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration"}
                ,{"DevRptExtLogoutNotification.DeviceInformation", "RptLogoutNotification.DeviceInformation"}
                ,{"DevRptExtLogoutNotification.User", "RptLogoutNotification.User"}
                ,{"DevRptExtLogoutNotification.LogoutMethod", "RptLogoutNotification.LogoutMethod"}
            };
            // 処理記述
            IF.RptLogoutNotificationNS.RptLogoutNotification output = new IF.RptLogoutNotificationNS.RptLogoutNotification();
            // False is passed, as for every conversion whose target is an SDK type.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }
    }
    #endregion
}
