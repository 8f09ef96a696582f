/*
 * Converts the screen-fetch exchange. ToReqSdkIF maps a DevReqExtGetScreen into an SDK
 * ReqGetScreen, and ToResMessage maps a ResGetScreen into a DevResExtGetScreen message. Each
 * builds its own table of paired member paths, message type on the left, and a new output. It
 * passes both to a new CopyValue with a flag that is false for the request and true for the
 * response.
 */
using System;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// DevReqExtGetScreen/DevResExtGetScreenの各パラメーターをSDKセクションシーケンスIF用クラスに変換する
    /// </summary>
    internal class EventGetScreenParameter
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventGetScreenParameter() { }

        /// <summary>
        /// DevReqExtGetScreenを元にReqGetScreenをSDKセクションシーケンスIFを元に生成して返却する。
        /// </summary>
        /// <param name="input">DevReqExtGetScreen</param>
        /// <returns>SDKセクションシーケンスIF ReqGetScreen</returns>
        public static ReqGetScreen ToReqSdkIF(DevReqExtGetScreen input)
        {
            // Four rows, including EventInfo and Langcode, with the input type on the left.
            string[,] extvalue = new string[,]{
                { "DevReqExtGetScreen.ApplicationRegistration",   "ReqGetScreen.ApplicationRegistration" },
                { "DevReqExtGetScreen.DeviceInformation",         "ReqGetScreen.DeviceInformation"},
                { "DevReqExtGetScreen.EventInfo",                 "ReqGetScreen.EventInfo"},
                { "DevReqExtGetScreen.Langcode",                  "ReqGetScreen.Langcode"  }
            };
            ReqGetScreen output = new ReqGetScreen();
            // False because DevReqExtGetScreen in the left column is the input.
            new CopyValue().CopyTo(false, extvalue, input, output);
            return output;
        }

        /// <summary>
        /// ResGetScreenを元にDevResExtGetScreenを生成して返却する。
        /// </summary>
        /// <param name="input">ResGetScreen</param>
        /// <returns>DevResExtGetScreen</returns>
        public static DevResExtGetScreen ToResMessage(ResGetScreen input)
        {
            // Three rows, Result, Screen and PreCheck. The DevResExtGetScreen output is named on
            // the left.
            string[,] extvalue = new string[,]{
                {"DevResExtGetScreen.Result", "ResGetScreen.Result" },
                {"DevResExtGetScreen.Screen", "ResGetScreen.Screen"},
                {"DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck"}
            };
            DevResExtGetScreen output = new DevResExtGetScreen();
            // True because the left column names the output.
            new CopyValue().CopyTo(true, extvalue, input, output);
            return output;
        }

    }
}
