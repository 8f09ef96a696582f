/*
 * Converts the data-retrieval exchange between the message library and the SDK. ToReqSdkIF maps a
 * DevReqExtGetData into the SDK's ReqGetData. ToResMessage maps the SDK's ResGetData back into a
 * DevResExtGetData. Both methods share one shape: a local table of "Type.Member" name pairs, a
 * freshly created result, and a single CopyValue.CopyTo call whose flag depends on direction. The
 * response table here is the longest response table outside the authentication converter.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class EventGetDataParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private EventGetDataParameter()
        {
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static DevResExtGetData ToResMessage
             (ResGetData input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevResExtGetData.Result",
                    "ResGetData.Result"},
                {"DevResExtGetData.Type",
                    "ResGetData.Type"},
                {"DevResExtGetData.Message",
                    "ResGetData.Message"},
                {"DevResExtGetData.ControlList",
                    "ResGetData.ControlList"},
                {"DevResExtGetData.OptionalMessageData",
                    "ResGetData.OptionalMessageData"},
                {"DevResExtGetData.DisplayControl",
                    "ResGetData.DisplayControl"},
                {"DevResExtGetData.ReturnScreen",
                    "ResGetData.ReturnScreen"}
            };
            // A new response object is created per call.
            DevResExtGetData result = new DevResExtGetData();
            // Passes true, as every ToResMessage here does. The seven rows start with Result and
            // pair identically named members; for example, ResGetData.ReturnScreen maps to
            // DevResExtGetData.ReturnScreen. None of the names are checked by the compiler.
            new CopyValue().CopyTo(true, copy, input, result);

            // Returns the instance that CopyTo was given.
            return result;
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static ReqGetData ToReqSdkIF
             (DevReqExtGetData input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevReqExtGetData.ApplicationRegistration",
                    "ReqGetData.ApplicationRegistration"},
                {"DevReqExtGetData.DeviceInformation",
                    "ReqGetData.DeviceInformation"},
                {"DevReqExtGetData.Screen",
                    "ReqGetData.Screen"},
                {"DevReqExtGetData.ControlValueList",
                    "ReqGetData.ControlValueList"},
                {"DevReqExtGetData.ObtainCondition",
                    "ReqGetData.ObtainCondition"},
                {"DevReqExtGetData.Langcode",
                    "ReqGetData.Langcode"}
            };
            // A fresh SDK request object is created per call.
            ReqGetData result = new ReqGetData();
            // Passes false, with the input type in the first column. The six rows include Screen,
            // ControlValueList, ObtainCondition and Langcode, each with the same member name on
            // both sides.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the object passed to CopyTo.
            return result;
        }
    }

}
