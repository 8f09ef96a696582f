/*
 * Converts the set-default-application exchange. ToReqSdkIF copies a
 * DevReqExtSetDefaultApplication message into a new ReqSetDefaultApplication, and ToResMessage
 * copies a ResSetDefaultApplication back into a new DevResExtSetDefaultApplication. Each
 * conversion is a string table of same-named member pairs handed with its input and new target to
 * CopyValue.CopyTo. The flag is false when the message type is the source and true when it is the
 * target. The class holds no state of its own.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// デフォルトアプリ設定機能のイベント情報セット格納クラスのコンバート処理
    /// </summary>
    internal class EventSetDefaultApplicationParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventSetDefaultApplicationParameter()
        {
        }

        /// <summary>
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static ReqSetDefaultApplication ToReqSdkIF(DevReqExtSetDefaultApplication input)
        {
            // Six rows, each pairing a request member with the SDK member of the same name,
            // including DefaultApplicationInfo, Track and Langcode. A row left out here means that
            // member is not named to CopyTo and the SDK object keeps its constructed value.
            string[,] items = {
                            { "DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration" },
                            { "DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation" },
                            { "DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User" },
                            { "DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo" },
                            { "DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track" },
                            { "DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode" }
            };

            var output = new ReqSetDefaultApplication();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }

        /// <summary>
        /// SDK I/F変換（SDK I/F→メッセージ）
        /// </summary>
        /// <param name="input">[入力]SDK I/F</param>
        /// <returns>[出力]メッセージ</returns>
        public static DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplication input)
        {
            //コピーする変数を文字列で格納する
            string[,] items = {
                            { "DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result" },
                            { "DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message" }
            };

            // The reply carries Result and Message. Message appears in no other reply table in
            // these converters, so it is specific to this exchange. Both names must match the
            // properties on the two response types exactly.
            var output = new DevResExtSetDefaultApplication();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(true, items, input, output);

            return output;
        }
    }
}
