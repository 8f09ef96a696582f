/*
 * Converts the set-my-panel-info exchange. ToReqSdkIF copies a DevReqExtSetMyPanelInfo message
 * into a new ReqSetMyPanelInfo, and ToResMessage copies a ResSetMyPanelInfo into a new
 * DevResExtSetMyPanelInfo. Each method names the members to copy as string pairs, with the message
 * type first, and passes them with a new target to CopyValue.CopyTo. It uses false when reading
 * from the message and true when writing to it.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// マイパネル設定登録機能のイベント情報セット格納クラスのコンバート処理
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
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static ReqSetMyPanelInfo ToReqSdkIF(DevReqExtSetMyPanelInfo input)
        {
            // Five rows: registration, device and user members, Langcode and MyPanelInfo, each
            // mapped to the same-named member on ReqSetMyPanelInfo. The strings are not
            // compiler-checked against either type.
            string[,] items = {
                            { "DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration" },
                            { "DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation" },
                            { "DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User" },
                            { "DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode" },
                            { "DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo" }
            };

            var output = new ReqSetMyPanelInfo();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }

        /// <summary>
        /// SDK I/F変換（SDK I/F→メッセージ）
        /// </summary>
        /// <param name="input">[入力]SDK I/F</param>
        /// <returns>[出力]メッセージ</returns>
        public static DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfo input)
        {
            //コピーする変数を文字列で格納する
            string[,] items = {
                            { "DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result" }
            };

            // Only Result is named for the reply, so it is the sole member passed from
            // ResSetMyPanelInfo into the new message.
            var output = new DevResExtSetMyPanelInfo();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(true, items, input, output);

            return output;
        }
    }
}
