/*
 * Converts the function-limitation exchange between the message library and the SDK. ToReqSdkIF
 * maps a DevReqExtGetFunctionLimitation into the SDK's ReqGetFunctionLimitation. ToResMessage maps
 * the SDK's ResGetFunctionLimitation back into a DevResExtGetFunctionLimitation. Each method
 * builds a local string table of "Type.Member" pairs, creates an empty result object, and makes
 * one CopyValue.CopyTo call. The class cannot be instantiated, and no state survives between
 * calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

        /// <summary>
        /// Message_ファイル設計書から入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static DevResExtGetFunctionLimitation ToResMessage
             (ResGetFunctionLimitation input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevResExtGetFunctionLimitation.Result",
                    "ResGetFunctionLimitation.Result"},
                {"DevResExtGetFunctionLimitation.User",
                    "ResGetFunctionLimitation.User"},
                {"DevResExtGetFunctionLimitation.FunctionLimitation",
                    "ResGetFunctionLimitation.FunctionLimitation"}
            };
            // A new message-side response object is created on every call.
            DevResExtGetFunctionLimitation result = new DevResExtGetFunctionLimitation();
            // Passes true, as every ToResMessage in these files does. The three rows pair Result,
            // User and FunctionLimitation by identical name.
            new CopyValue().CopyTo(true, copy, input, result);

            // Returns the instance handed to CopyTo.
            return result;
        }

        /// <summary>
        /// Message_ファイル設計書から入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static ReqGetFunctionLimitation ToReqSdkIF
             (DevReqExtGetFunctionLimitation input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevReqExtGetFunctionLimitation.ApplicationRegistration",
                    "ReqGetFunctionLimitation.ApplicationRegistration"},
                {"DevReqExtGetFunctionLimitation.DeviceInformation",
                    "ReqGetFunctionLimitation.DeviceInformation"},
                {"DevReqExtGetFunctionLimitation.User",
                    "ReqGetFunctionLimitation.User"}
            };
            // A fresh SDK request object is created per call.
            ReqGetFunctionLimitation result = new ReqGetFunctionLimitation();
            // Passes false, with the input type in the first column. The three rows name
            // ApplicationRegistration, DeviceInformation and User, with the same member names on
            // both types.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the object CopyTo received.
            return result;
        }
    }

}
