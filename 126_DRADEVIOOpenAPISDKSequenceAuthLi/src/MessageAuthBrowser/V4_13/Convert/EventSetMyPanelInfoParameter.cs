/*
 * Converts the my-panel update exchange. ToReqSdkIF maps a DevReqExtSetMyPanelInfo into a
 * ReqSetMyPanelInfo, and ToResMessage maps the ResSetMyPanelInfo reply into a
 * DevResExtSetMyPanelInfo. Each builds its target fresh and has CopyValue.CopyTo fill it from a
 * table of TypeName.Property strings. The request side uses false with the input first, and the
 * reply side uses true with the output first. With a private constructor, the class keeps no
 * state.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// ユーザのマイパネル情報更新イベントのパラメータ
    /// </summary>
    internal class EventSetMyPanelInfoParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventSetMyPanelInfoParameter()
        {
        }

        /// <summary>
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                                output
                {"DevReqExtSetMyPanelInfo.ApplicationRegistration",   "ReqSetMyPanelInfo.ApplicationRegistration"},
                {"DevReqExtSetMyPanelInfo.DeviceInformation",         "ReqSetMyPanelInfo.DeviceInformation"},
                {"DevReqExtSetMyPanelInfo.User",                      "ReqSetMyPanelInfo.User"},
                {"DevReqExtSetMyPanelInfo.Langcode",                  "ReqSetMyPanelInfo.Langcode"},
                {"DevReqExtSetMyPanelInfo.MyPanelInfo",               "ReqSetMyPanelInfo.MyPanelInfo"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // Five request rows are mapped, with Langcode and MyPanelInfo added to the common
            // registration, device and user rows. The new ReqSetMyPanelInfo is returned, not the
            // input.
            return output;
        }

        /// <summary>
        /// Resパラメータ型からMessageAPIパラメータ型に変換
        /// </summary>
        /// <param name="input">Resパラメータ型</param>
        /// <returns>MessageAPIパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo ToResMessage(
               DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS.ResSetMyPanelInfo input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
            // 変換テーブル
            var convertList = new string[,]
            {
                // output                                              input
                {"DevResExtSetMyPanelInfo.Result",                     "ResSetMyPanelInfo.Result"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(true, convertList, input, output);

            // The reply table has one row, so only Result is named for the returned
            // DevResExtSetMyPanelInfo. A further reply property needs its own output-first row in
            // that table.
            return output;
        }
    }
}
