/*
 * Converts the data-fetch exchange. ToReqSdkIF builds an SDK ReqGetData from a DevReqExtGetData,
 * and ToResMessage builds a DevResExtGetData from a ResGetData. Each method creates a path table
 * with the device message type on the left and the SDK type on the right, plus an empty output. It
 * then calls CopyValue.CopyTo, with the flag false when the message side is the input and true
 * when it is the output.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// DevReqExtGetData/DevResExtGetDataの各パラメーターをSDKセクションシーケンスIF用クラスに変換する
    /// </summary>
    internal class EventGetDataParameter
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventGetDataParameter() { }

        /// <summary>
        /// DevReqExtGetDataを元にReqGetDataをSDKセクションシーケンスIFを元に生成して返却する。
        /// </summary>
        /// <param name="input">DevReqExtGetData</param>
        /// <returns>SDKセクションシーケンスIF ReqGetData</returns>
        public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {
            // Six rows, including Screen, ControlValueList and ObtainCondition, each paired with
            // the same-named ReqGetData member.
            string[,] extvalue = new string[,]{
                { "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" },
                { "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation"},
                { "DevReqExtGetData.Screen", "ReqGetData.Screen"},
                { "DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList"},
                { "DevReqExtGetData.ObtainCondition","ReqGetData.ObtainCondition"},
                { "DevReqExtGetData.Langcode", "ReqGetData.Langcode"}
            };
            ReqGetData output = new ReqGetData();
            // False because DevReqExtGetData in the left column is the input.
            new CopyValue().CopyTo(false, extvalue, input, output);
            return output;
        }

        /// <summary>
        /// ResGetDataを元にDevResExtGetDataを生成して返却する。
        /// </summary>
        /// <param name="input">ResGetData</param>
        /// <returns>DevResExtGetData</returns>
        public static DevResExtGetData ToResMessage(ResGetData input)
        {
            // Seven rows, the largest response table in these converters. The DevResExtGetData
            // output is named on the left, including DisplayControl and ReturnScreen.
            string[,] extvalue = new string[,]{
                { "DevResExtGetData.Result", "ResGetData.Result" },
                { "DevResExtGetData.Type", "ResGetData.Type"},
                { "DevResExtGetData.Message", "ResGetData.Message"},
                { "DevResExtGetData.ControlList", "ResGetData.ControlList"},
                { "DevResExtGetData.OptionalMessageData","ResGetData.OptionalMessageData"},
                { "DevResExtGetData.DisplayControl", "ResGetData.DisplayControl"},
                { "DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen"}
            };
            DevResExtGetData output = new DevResExtGetData();
            // True because the left column names the output.
            new CopyValue().CopyTo(true, extvalue, input, output);
            return output;
        }
    }
}
