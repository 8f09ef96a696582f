/*
 * Converts a cost-center resetting result notification from a
 * DevRptExtNotifyCostCenterResettingResult into the SequenceAuth
 * RptNotifyCostCenterResettingResult. A new target is created and filled by CopyValue.CopyTo from
 * a five-row table of TypeName.Property strings, with the input type first and the flag false. The
 * private constructor and the single static method leave nothing to instantiate and no shared
 * state.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// 課金制御値更新結果通知発生イベントのパラメータ
    /// </summary>
    internal class EventNotifyCostCenterResettingResultParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifyCostCenterResettingResultParameter()
        {
        }

        /// <summary>
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS.RptNotifyCostCenterResettingResult ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevRptExtNotifyCostCenterResettingResultNS.DevRptExtNotifyCostCenterResettingResult input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS.RptNotifyCostCenterResettingResult();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                                                            output
                {"DevRptExtNotifyCostCenterResettingResult.ApplicationRegistration",                "RptNotifyCostCenterResettingResult.ApplicationRegistration"},
                {"DevRptExtNotifyCostCenterResettingResult.DeviceInformation",                      "RptNotifyCostCenterResettingResult.DeviceInformation"},
                {"DevRptExtNotifyCostCenterResettingResult.User",                                   "RptNotifyCostCenterResettingResult.User"},
                {"DevRptExtNotifyCostCenterResettingResult.CostCenterID",                           "RptNotifyCostCenterResettingResult.CostCenterID"},
                {"DevRptExtNotifyCostCenterResettingResult.NotifyResetResult",                      "RptNotifyCostCenterResettingResult.NotifyResetResult"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // Returns the object built in this call. Beyond the common registration, device and
            // user rows, the table carries CostCenterID and NotifyResetResult. Because the names
            // are strings, a misspelled or renamed property is not caught at compile time.
            return output;
        }
    }
}
