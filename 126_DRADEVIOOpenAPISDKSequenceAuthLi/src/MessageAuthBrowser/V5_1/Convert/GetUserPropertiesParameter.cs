/*
 * Converts the get-user-properties exchange, where the direction is the reverse of the event
 * converters. ToReqMessage turns an SDK ReqGetUserProperties into an outgoing
 * AppReqExtGetUserProperties message, and ToResSdkIF turns the AppResExtGetUserProperties reply
 * back into a ResGetUserProperties. Both keep the message type in the first column of the name
 * table. They pass true when that message is the target and false when it is the source, matching
 * the flag use in the other converters. Each call creates its own CopyValue and target object.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// ユーザー情報取得機能のイベント情報セット格納クラスのコンバート処理
    /// </summary>
    internal class GetUserPropertiesParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private GetUserPropertiesParameter()
        {
        }

        /// <summary>
        /// SDK I/F変換（SDK I/F→メッセージ）
        /// </summary>
        /// <param name="input">[入力]SDK I/F</param>
        /// <returns>[出力]メッセージ</returns>
        public static AppReqExtGetUserProperties ToReqMessage(ReqGetUserProperties input)
        {
            // Three rows, each pairing an AppReqExtGetUserProperties member with the same-named
            // SDK member: GetDetailType and the two acquisition-detail members. Because the
            // message is the output here, the first column names the target type.
            string[,] items = {
                            { "AppReqExtGetUserProperties.GetDetailType", "ReqGetUserProperties.GetDetailType" },
                            { "AppReqExtGetUserProperties.EachUserAcquisitionDetail", "ReqGetUserProperties.EachUserAcquisitionDetail" },
                            { "AppReqExtGetUserProperties.EachAttributeAcquisitionDetail", "ReqGetUserProperties.EachAttributeAcquisitionDetail" }
            };

            var output = new AppReqExtGetUserProperties();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(true, items, input, output);

            return output;
        }

        /// <summary>
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static ResGetUserProperties ToResSdkIF(AppResExtGetUserProperties input)
        {
            //コピーする変数を文字列で格納する
            string[,] items = {
                            { "AppResExtGetUserProperties.Result", "ResGetUserProperties.Result" },
                            { "AppResExtGetUserProperties.GetDetailType", "ResGetUserProperties.GetDetailType" },
                            { "AppResExtGetUserProperties.EachUserAcquisitionDetail", "ResGetUserProperties.EachUserAcquisitionDetail" },
                            { "AppResExtGetUserProperties.EachAttributeAcquisitionDetail", "ResGetUserProperties.EachAttributeAcquisitionDetail" }
            };

            // The reply table adds Result to the three request members, making it 4-by-2. The
            // first column now names the source message type, which is why the flag passed is
            // false.
            var output = new ResGetUserProperties();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }
    }
}
