/*
 * Converts the screen-retrieval exchange between the message library and the SDK. ToReqSdkIF maps
 * a DevReqExtGetScreen into the SDK's ReqGetScreen. ToResMessage maps the SDK's ResGetScreen back
 * into a DevResExtGetScreen. Both methods build a local table of "Type.Member" name pairs, create
 * a fresh result, and make one CopyValue.CopyTo call. Only the table and the boolean flag differ
 * between them.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class EventGetScreenParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private EventGetScreenParameter()
        {
        }

        /// <summary>
        /// Message_ファイル設計書から入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static DevResExtGetScreen ToResMessage
             (ResGetScreen input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevResExtGetScreen.Result",
                    "ResGetScreen.Result"},
                {"DevResExtGetScreen.Screen",
                    "ResGetScreen.Screen"},
                {"DevResExtGetScreen.PreCheck",
                    "ResGetScreen.PreCheck"}
            };
            // A new response object is created per call.
            DevResExtGetScreen result = new DevResExtGetScreen();
            // Passes true, as every ToResMessage here does. The three rows pair Result, Screen and
            // PreCheck by identical name on both types.
            new CopyValue().CopyTo(true, copy, input, result);

            // Returns the same instance that was passed to CopyTo.
            return result;
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static ReqGetScreen ToReqSdkIF
             (DevReqExtGetScreen input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevReqExtGetScreen.ApplicationRegistration",
                    "ReqGetScreen.ApplicationRegistration"},
                {"DevReqExtGetScreen.DeviceInformation",
                    "ReqGetScreen.DeviceInformation"},
                {"DevReqExtGetScreen.EventInfo",
                    "ReqGetScreen.EventInfo"},
                {"DevReqExtGetScreen.Langcode",
                    "ReqGetScreen.Langcode"}
            };
            // A fresh SDK request object is created on every call.
            ReqGetScreen result = new ReqGetScreen();
            // Passes false, with the input type in the first column. The four rows pair
            // identically named members; for example, DevReqExtGetScreen.EventInfo maps to
            // ReqGetScreen.EventInfo. These strings are not checked against the types at compile
            // time.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the object given to CopyTo.
            return result;
        }
    }

}
