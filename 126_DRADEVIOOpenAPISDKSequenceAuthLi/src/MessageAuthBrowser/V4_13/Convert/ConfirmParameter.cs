/*
 * Maps the OAuth confirmation exchange between the sequence 1.0 interface and the 4.13 message
 * types. The request carries Session, ApplicationRegistration and Item, and the response brings
 * back Result and Item. Each static method builds a path table, creates an empty target and lets
 * CopyValue.CopyTo fill it, passing true for the request and false for the response.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// OAuth認証確認パラメータクラスに関する変換クラス
    /// </summary>
    class ConfirmParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ConfirmParameter() { }


        /// <summary>
        /// IF変換クラス：シーケンス 1.0 -> コマンド 4.13 Request方向
        /// </summary>
        /// <param name="input">IFの型</param>
        /// <returns>shiftの型</returns>
        public static MessageAuthBrowser4_13Library.IF.AppReqExtConfirmNS.AppReqExtConfirm ToReqMessage(SequenceAuthLibrary.IF.ReqConfirmNS.ReqConfirm input)
        {
            // There is one row per copied property. Adding a request property means adding a row
            // with both paths, the message-type path first.
            string[,] copy;
            MessageAuthBrowser4_13Library.IF.AppReqExtConfirmNS.AppReqExtConfirm output;

            // コピー対象を設定
            copy = new string[,]
            {
                //   out先                               in先                              
                { "AppReqExtConfirm.Session", "ReqConfirm.Session" },
                { "AppReqExtConfirm.ApplicationRegistration", "ReqConfirm.ApplicationRegistration" },
                { "AppReqExtConfirm.Item", "ReqConfirm.Item" },
            };

            // インスタンス生成
            output = new MessageAuthBrowser4_13Library.IF.AppReqExtConfirmNS.AppReqExtConfirm();

            // インスタンスコピー
            new CopyValue().CopyTo(true, copy, input, output);

            return output;

        }

        /// <summary>
        /// IF変換クラス：コマンド 4.13 -> シーケンス 1.0 Response方向
        /// </summary>
        /// <param name="input">IFの型</param>
        /// <returns>shiftの型</returns>
        public static SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm ToResSdkIF(MessageAuthBrowser4_13Library.IF.AppResExtConfirmNS.AppResExtConfirm input)
        {
            // Item appears in both directions, so it goes out with the request and comes back with
            // the response. The rows still put the message-type path first, even though the
            // message is the input here.
            string[,] copy;
            SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm output;

            // コピー対象を設定
            copy = new string[,]
            {
                //   out先                               in先                              
                { "AppResExtConfirm.Result", "ResConfirm.Result" },
                { "AppResExtConfirm.Item", "ResConfirm.Item" },

            };

            // インスタンス生成
            output = new SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm();

            // インスタンスコピー
            new CopyValue().CopyTo(false, copy, input, output);

            return output;

        }


    }
}
