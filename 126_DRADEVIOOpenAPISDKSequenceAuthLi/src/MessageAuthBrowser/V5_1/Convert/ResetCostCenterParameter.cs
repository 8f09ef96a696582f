/*
 * Converts the reset-cost-center exchange in both directions. ToReqMessage builds the outgoing
 * AppReqExtResetCostCenter from the SDK request, and ToResSdkIF builds the SDK ResResetCostCenter
 * from the message response. Both create a new target and hand the copy to CopyValue.CopyTo with a
 * table of paired property paths.
 */
using DRADEVIO.OpenAPISDK;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtResetCostCenterNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtResetCostCenterNS;
using MIN = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class ResetCostCenterParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ResetCostCenterParameter()
        {
            // 何もしないコンストラクタ
        }

        /// <summary>
        /// SDK 引数リクエスト変換
        /// </summary>
        /// <param name="input">SDKリクエスト</param>
        /// <returns>メッセージリクエスト</returns>
        public static AppReqExtResetCostCenter ToReqMessage(MIN.ReqResetCostCenterNS.ReqResetCostCenter input)
        {
            string[,] paramMap = new string[,]
            {
                // MessageField,                    SDKField,
                {"AppReqExtResetCostCenter.ApplicationRegistration",         "ReqResetCostCenter.ApplicationRegistration"},
                {"AppReqExtResetCostCenter.CostCenter",                      "ReqResetCostCenter.CostCenter"},
            };

            AppReqExtResetCostCenter message = new AppReqExtResetCostCenter();
            new CopyValue().CopyTo(true, paramMap, input, message);

            return message;
        }

        /// <summary>
        /// メッセージレスポンス変換 
        /// </summary>
        /// <param name="input">メッセージレスポンス</param>
        /// <returns>SDKレスポンス</returns>
        public static MIN.ResResetCostCenterNS.ResResetCostCenter ToResSdkIF(AppResExtResetCostCenter input)
        {
            // The message path stays in the first column even though the message is now the
            // source. Only Result is mapped.
            string[,] paramMap = new string[,]
            {
                // MessageField,                    SDKField,
                {"AppResExtResetCostCenter.Result",                               "ResResetCostCenter.Result"},
            };

            MIN.ResResetCostCenterNS.ResResetCostCenter sdk = new MIN.ResResetCostCenterNS.ResResetCostCenter();
            // Unlike the request conversion, false is passed as the first argument. Apart from the
            // source and target trading places, this is the only difference in the call.
            new CopyValue().CopyTo(false, paramMap, input, sdk);

            return sdk;
        }
    }
}
