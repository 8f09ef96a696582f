/*
 * Converts the function-limitation exchange. ToResMessage builds a DevResExtGetFunctionLimitation
 * from the SDK's ResGetFunctionLimitation, and ToReqSdkIF builds an SDK ReqGetFunctionLimitation
 * from the device's DevReqExtGetFunctionLimitation. Both build a three-row table of paired member
 * paths, create a fresh output and call CopyValue.CopyTo, then return that output. Neither keeps
 * state, so the methods are independent of each other.
 */
using System;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// DevReqExtGetFunctionLimitation/DevResExtGetFunctionLimitationの各パラメーターをSDKセクションシーケンスIF用クラスに変換する
    /// </summary>
    internal class EventGetFunctionLimitationParameter
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventGetFunctionLimitationParameter() { }

        /// <summary>
        /// ResGetFunctionLimitationを元にDevResExtGetFunctionLimitationを生成して返却する。
        /// </summary>
        /// <param name="input">ResGetFunctionLimitation</param>
        /// <returns>DevResExtGetFunctionLimitation</returns>
        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {
            // Three rows, Result, User and FunctionLimitation. The output message type is on the
            // left.
            string[,] extvalue = new string[,]{
                { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" },
                { "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User"},
                { "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation"}
            };
            DevResExtGetFunctionLimitation output = new DevResExtGetFunctionLimitation();
            // True because the left column names the object being built.
            new CopyValue().CopyTo(true, extvalue, input, output);
            return output;
        }

        /// <summary>
        /// DevReqExtGetFunctionLimitationを元にReqGetFunctionLimitationをSDKセクションシーケンスIFを元に生成して返却する。
        /// </summary>
        /// <param name="input">DevReqExtGetFunctionLimitation</param>
        /// <returns>SDKセクションシーケンスIF ReqGetFunctionLimitation</returns>
        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {
            // Three rows, ApplicationRegistration, DeviceInformation and User, with the input type
            // on the left.
            string[,] extvalue = new string[,]{
                { "DevReqExtGetFunctionLimitation.ApplicationRegistration",   "ReqGetFunctionLimitation.ApplicationRegistration" },
                { "DevReqExtGetFunctionLimitation.DeviceInformation",         "ReqGetFunctionLimitation.DeviceInformation"},
                { "DevReqExtGetFunctionLimitation.User",                      "ReqGetFunctionLimitation.User"}
            };
            ReqGetFunctionLimitation output = new ReqGetFunctionLimitation();
            // False because the left column names the input.
            new CopyValue().CopyTo(false, extvalue, input, output);
            return output;
        }
    }
}
