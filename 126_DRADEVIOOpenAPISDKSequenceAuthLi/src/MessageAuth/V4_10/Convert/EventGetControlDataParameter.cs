/*
 * Converts the control-data exchange. ToReqSdkIF builds an SDK ReqGetControlData from a
 * DevReqExtGetControlData, and ToResMessage builds a DevResExtGetControlData from a
 * ResGetControlData. Both lay out a path table with the device message type on the left, create an
 * empty output, and call CopyValue.CopyTo. The flag is false when the message side is the input
 * and true when it is the output.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// DevReqExtGetControlData/DevResExtGetControlDataの各パラメーターをSDKセクションシーケンスIF用クラスに変換する
    /// </summary>
    internal class EventGetControlDataParameter
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventGetControlDataParameter() { }

        /// <summary>
        /// DevReqExtGetControlDataを元にReqGetControlDataをSDKセクションシーケンスIFを元に生成して返却する。
        /// </summary>
        /// <param name="input">DevReqExtGetControlData</param>
        /// <returns>SDKセクションシーケンスIF ReqGetControlData</returns>
        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {
            // Four rows, ending with Langcode, each pairing a request member with the same-named
            // ReqGetControlData member.
            string[,] extvalue = new string[,]{
                { "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" },
                { "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation"},
                { "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition"},
                { "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode"}
            };
            ReqGetControlData output = new ReqGetControlData();
            // False because the left column, DevReqExtGetControlData, is the input.
            new CopyValue().CopyTo(false, extvalue, input, output);
            return output;
        }

        /// <summary>
        /// ResGetControlDataを元にDevResExtGetControlDataを生成して返却する。
        /// </summary>
        /// <param name="input">ResGetControlData</param>
        /// <returns>DevResExtGetControlData</returns>
        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {
            // Two rows, Result and SelectionData. The left column names the
            // DevResExtGetControlData being built.
            string[,] extvalue = new string[,]{
                { "DevResExtGetControlData.Result", "ResGetControlData.Result" },
                { "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData"}
            };
            DevResExtGetControlData output = new DevResExtGetControlData();
            // True because the left column names the output.
            new CopyValue().CopyTo(true, extvalue, input, output);
            return output;
        }
    }
}
