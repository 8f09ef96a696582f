/*
 * Converts the get-screen exchange between the message types and the SDK interface types.
 * ToReqSdkIF turns an incoming DevReqExtGetScreen into a new ReqGetScreen, and ToResMessage turns
 * a ResGetScreen back into a new DevResExtGetScreen. Each method builds a table of property-name
 * pairs and passes it to CopyValue.CopyTo together with its input and a freshly created target. No
 * state is kept between calls, and the private constructor leaves the static methods as the only
 * way in.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// 画面取得機能のイベント情報セット格納クラスのコンバート処理
    /// </summary>
    internal class EventGetScreenParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventGetScreenParameter()
        {
        }

        /// <summary>
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static ReqGetScreen ToReqSdkIF(DevReqExtGetScreen input)
        {
            // A 4-by-2 table in which each row pairs a member of DevReqExtGetScreen with the
            // member of the same name on ReqGetScreen, for example "DevReqExtGetScreen.EventInfo"
            // with "ReqGetScreen.EventInfo". The names are plain strings that the compiler does
            // not check, so they must be edited by hand if either type's properties are renamed.
            string[,] items = {
                            { "DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration" },
                            { "DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation" },
                            { "DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo" },
                            { "DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode" }
            };

            var output = new ReqGetScreen();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }

        /// <summary>
        /// SDK I/F変換（SDK I/F→メッセージ）
        /// </summary>
        /// <param name="input">[入力]SDK I/F</param>
        /// <returns>[出力]メッセージ</returns>
        public static DevResExtGetScreen ToResMessage(ResGetScreen input)
        {
            //コピーする変数を文字列で格納する
            string[,] items = {
                            { "DevResExtGetScreen.Result", "ResGetScreen.Result" },
                            { "DevResExtGetScreen.Screen", "ResGetScreen.Screen" }
            };

            // As in ToReqSdkIF, the first column names the message type and the second the SDK
            // type. Here the message type is the target rather than the source, and true is passed
            // where ToReqSdkIF passes false.
            var output = new DevResExtGetScreen();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(true, items, input, output);

            return output;
        }
    }
}
