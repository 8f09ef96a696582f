/*
 * Converts cost-center reset data in both directions between the SDK types and the message
 * library's extended types. ToReqMessage copies ApplicationRegistration and CostCenter from an SDK
 * request into a new AppReqExtResetCostCenter. ToResSdkIF copies Result from an
 * AppResExtResetCostCenter into a new SDK ResResetCostCenter. Both hand the copying to
 * CopyValue.CopyTo with a name table whose first column names the message-side member. The request
 * direction passes true and the response direction passes false, so that flag, not the column
 * order, is what differs between the two calls.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqResetCostCenterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResResetCostCenterNS;
using ReqMessageIF = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtResetCostCenterNS.AppReqExtResetCostCenter;
using ResMessageIF = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtResetCostCenterNS.AppResExtResetCostCenter;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    /// <summary>
    /// ResetCostCenter情報を変換するクラス
    /// </summary>
    class ResetCostCenterParameter
    {
        #region Constructors
        /// <summary>
        /// The constructor is private, so the class is never instantiated. Both converters are
        /// static, and each call builds its own table and output object, so no state is shared
        /// between calls.
        /// </summary>
        private ResetCostCenterParameter()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// ResetCostCenterにリクエスト情報を設定
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqMessageIF ToReqMessage(ReqResetCostCenter input)
        {
            // コピー元とコピー先の定義
            String[,] items = new String[,]{
                {"AppReqExtResetCostCenter.ApplicationRegistration", "ReqResetCostCenter.ApplicationRegistration"},
                {"AppReqExtResetCostCenter.CostCenter", "ReqResetCostCenter.CostCenter"}
            };

            // 引数と戻り値の型が違うので要注意             
            ReqMessageIF output = new ReqMessageIF();

            // 共通関数を呼ぶ             
            new CopyValue().CopyTo(true, items, input, output);

            // 取得した情報を返す
            return output;
        }

        /// <summary>
        /// ResetCostCenterにレスポンス情報を設定
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ResResetCostCenter ToResSdkIF(ResMessageIF input)
        {
            // コピー元とコピー先の定義
            String[,] items = new String[,]{
                {"AppResExtResetCostCenter.Result", "ResResetCostCenter.Result"}
            };

            // 引数と戻り値の型が違うので要注意             
            ResResetCostCenter output = new ResResetCostCenter();

            // 共通関数を呼ぶ             
            new CopyValue().CopyTo(false, items, input, output);

            // 取得した情報を返す
            return output;
        }
        #endregion

        #region Data Members

        #endregion

    }
}
