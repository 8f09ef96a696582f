/*
 * Turns a DevRptExtNotifyCostCenterResettingResult report into an
 * RptNotifyCostCenterResettingResult. Five member-path pairs, the input and a newly constructed
 * target are passed to CopyValue.CopyTo, and the target is returned. No reply conversion is
 * defined here.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevRptExtNotifyCostCenterResettingResult

    internal class EventNotifyCostCenterResettingResultParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventNotifyCostCenterResettingResultParameter() { }

        public static IF.RptNotifyCostCenterResettingResultNS.RptNotifyCostCenterResettingResult ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevRptExtNotifyCostCenterResettingResultNS.DevRptExtNotifyCostCenterResettingResult input)
        {
            // Two of the five rows are specific to this report: CostCenterID and
            // NotifyResetResult. Each row pairs the message-type path, in column one, with the
            // same-named SDK path, in column two.
            string[,] names = new string[,]{
                {"DevRptExtNotifyCostCenterResettingResult.ApplicationRegistration", "RptNotifyCostCenterResettingResult.ApplicationRegistration"}
                ,{"DevRptExtNotifyCostCenterResettingResult.DeviceInformation", "RptNotifyCostCenterResettingResult.DeviceInformation"}
                ,{"DevRptExtNotifyCostCenterResettingResult.User", "RptNotifyCostCenterResettingResult.User"}
                ,{"DevRptExtNotifyCostCenterResettingResult.CostCenterID", "RptNotifyCostCenterResettingResult.CostCenterID"}
                ,{"DevRptExtNotifyCostCenterResettingResult.NotifyResetResult", "RptNotifyCostCenterResettingResult.NotifyResetResult"}
            };
            // 処理記述
            IF.RptNotifyCostCenterResettingResultNS.RptNotifyCostCenterResettingResult output = new IF.RptNotifyCostCenterResettingResultNS.RptNotifyCostCenterResettingResult();
            // False is passed because the target is the SDK report type, matching the other
            // message-to-SDK conversions.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }
    }
    #endregion
}
