/*
 * Converts the close-cost-center-reset-screen request from the sequence 1.0 interface type into
 * the 4.13 message type, and converts the matching 4.13 response back into the sequence type. Each
 * static method builds a table of property paths, creates an empty target, hands table, input and
 * output to CopyValue.CopyTo, and returns the filled target. One row is listed per direction:
 * ApplicationRegistration for the request and Result for the response.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// コストセンターリセット画面クローズパラメータクラスに関する変換クラス
    /// </summary>
    class CloseCostCenterResetScreenParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        CloseCostCenterResetScreenParameter() { }

        /// <summary>
        /// IF変換クラス：シーケンス 1.0 -> コマンド 4.13 Request方向
        /// </summary>
        /// <param name="input">IFの型</param>
        /// <returns>shiftの型</returns>
        public static MessageAuthBrowser4_13Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen ToReqMessage(SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS.ReqCloseCostCenterResetScreen input)
        {
            // Each row pairs a dotted path on the 4.13 message type, in the first column, with a
            // path on the sequence type, in the second. In this request direction that order is
            // output then input, as the header note says.
            string[,] copy;
            MessageAuthBrowser4_13Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen output;

            // コピー対象を設定
            copy = new string[,]
            {
                //   out先                               in先                              
                { "AppReqExtCloseCostCenterResetScreen.ApplicationRegistration", "ReqCloseCostCenterResetScreen.ApplicationRegistration" },
            };

            // インスタンス生成
            output = new MessageAuthBrowser4_13Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen();

            // インスタンスコピー
            new CopyValue().CopyTo(true, copy, input, output);

            // A new output object is made on every call, so two calls never share a result.
            return output;

        }

        /// <summary>
        /// IF変換クラス：コマンド 4.13 -> シーケンス 1.0 Response方向
        /// </summary>
        /// <param name="input">IFの型</param>
        /// <returns>shiftの型</returns>
        public static SequenceAuthLibrary.IF.ResCloseCostCenterResetScreenNS.ResCloseCostCenterResetScreen ToResSdkIF(MessageAuthBrowser4_13Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen input)
        {
            // The columns keep the same order as in ToReqMessage, with the message type first, so
            // here the first column names the input rather than the output. The only other
            // difference from the request call is the false flag passed to CopyTo below.
            string[,] copy;
            SequenceAuthLibrary.IF.ResCloseCostCenterResetScreenNS.ResCloseCostCenterResetScreen output;

            // コピー対象を設定
            copy = new string[,]
            {
                //   out先                               in先                              
                { "AppResExtCloseCostCenterResetScreen.Result", "ResCloseCostCenterResetScreen.Result" },
            };

            // インスタンス生成
            output = new SequenceAuthLibrary.IF.ResCloseCostCenterResetScreenNS.ResCloseCostCenterResetScreen();

            // インスタンスコピー
            new CopyValue().CopyTo(false, copy, input, output);

            return output;

        }


    }
}
