/*
 * Converts the account-map exchange between device messages and SDK sequence types. ToReqSdkIF
 * feeds a DevReqExtGetAccountMap into a new ReqGetAccountMap. ToResMessage feeds a
 * ResGetAccountMap into a new DevResExtGetAccountMap. Each builds a table of paired member paths,
 * message type on the left and SDK type on the right, and calls CopyValue.CopyTo with a flag that
 * is false for the request and true for the response.
 */
using System;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// DevReqExtGetAccountMap/DevResExtGetAccountMapの各パラメーターをSDKセクションシーケンスIF用クラスに変換する
    /// </summary>
    internal class EventGetAccountMapParameter
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventGetAccountMapParameter() { }

        /// <summary>
        /// DevReqExtGetAccountMapを元にReqGetAccountMapをSDKセクションシーケンスIFを元に生成して返却する。
        /// </summary>
        /// <param name="input">DevReqExtGetAccountMap</param>
        /// <returns>SDKセクションシーケンスIF ReqGetAccountMap</returns>
        public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {
            // Five rows with the input on the left. AccountMapType appears here and again in the
            // response table, so both directions pair it.
            string[,] extvalue = new string[,]{
                { "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration"},
                { "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation"},
                { "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User"},
                { "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType"},
                { "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest"}
            };
            ReqGetAccountMap output = new ReqGetAccountMap();
            // False because DevReqExtGetAccountMap, named in the left column, is the input.
            new CopyValue().CopyTo(false, extvalue, input, output);
            return output;
        }

        /// <summary>
        /// ResGetAccountMapを元にDevResExtGetAccountMapを生成して返却する。
        /// </summary>
        /// <param name="input">ResGetAccountMap</param>
        /// <returns>DevResExtGetAccountMap</returns>
        public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
        {
            // Three rows, Result, AccountMapType and AccountMap. The output type
            // DevResExtGetAccountMap sits in the left column.
            string[,] extvalue = new string[,]{
                { "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" },
                { "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType"},
                { "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap"}
            };
            DevResExtGetAccountMap output = new DevResExtGetAccountMap();
            // True because the left column names the output being filled.
            new CopyValue().CopyTo(true, extvalue, input, output);
            return output;
        }
    }
}
