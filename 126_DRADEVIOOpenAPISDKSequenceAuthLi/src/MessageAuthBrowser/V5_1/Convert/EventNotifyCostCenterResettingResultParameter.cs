/*
 * Converts a cost-center reset result report from DevRptExtNotifyCostCenterResettingResult into
 * the SDK type RptNotifyCostCenterResettingResult. It is a single one-way static conversion: a
 * table of member-name pairs, a freshly created target, and one CopyValue.CopyTo call with the
 * false flag used when the first column names the source.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtNotifyCostCenterResettingResultNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// コストセンターリセット結果通知機能のイベント情報セット格納クラスのコンバート処理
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
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static RptNotifyCostCenterResettingResult ToReqSdkIF(DevRptExtNotifyCostCenterResettingResult input)
        {
            // A 5-by-2 table: the registration, device and user members plus CostCenterID and
            // NotifyResetResult, each mapped to the SDK member of the same name. Members of the
            // report with no row here are not handed to CopyTo.
            string[,] items = {
                            { "DevRptExtNotifyCostCenterResettingResult.ApplicationRegistration", "RptNotifyCostCenterResettingResult.ApplicationRegistration" },
                            { "DevRptExtNotifyCostCenterResettingResult.DeviceInformation", "RptNotifyCostCenterResettingResult.DeviceInformation" },
                            { "DevRptExtNotifyCostCenterResettingResult.User", "RptNotifyCostCenterResettingResult.User" },
                            { "DevRptExtNotifyCostCenterResettingResult.CostCenterID", "RptNotifyCostCenterResettingResult.CostCenterID" },
                            { "DevRptExtNotifyCostCenterResettingResult.NotifyResetResult", "RptNotifyCostCenterResettingResult.NotifyResetResult" }
            };

            var output = new RptNotifyCostCenterResettingResult();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }
    }
}
