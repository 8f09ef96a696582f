/*
 * Converts the function-limitation exchange. ToResMessage copies Result, User and
 * FunctionLimitation from ResGetFunctionLimitation into the outgoing message. ToReqSdkIF copies
 * ApplicationRegistration, DeviceInformation and User from DevReqExtGetFunctionLimitation into
 * ReqGetFunctionLimitation. Both tables have three rows, and both follow the folder's
 * device-side-first column order with a flag that marks direction.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetFunctionLimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // TestEvent_EventGetFunctionLimitationパラメーター変換
    internal class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
       }
        // SDK→メッセージ
        /// <summary>
        /// SDK共通I/F→下位I/F(メッセージS/MT)
        /// ResGetFunctionLimitationをimp4.3機能制限取得応答メッセージに変換する
        /// </summary>
        /// <param name="input">ResGetFunctionLimitation</param>
        /// <returns>imp4.3機能制限取得応答メッセージ</returns>
        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {
            // The first column names the DevResExtGetFunctionLimitation target and the second
            // names the SDK source property of the same name. The declared 3 must match the row
            // count.
            string[,] mapping = new string[3, 2]
            {
                {"DevResExtGetFunctionLimitation.Result","ResGetFunctionLimitation.Result"},
                {"DevResExtGetFunctionLimitation.User","ResGetFunctionLimitation.User"},
                {"DevResExtGetFunctionLimitation.FunctionLimitation","ResGetFunctionLimitation.FunctionLimitation"}
            };
            DevResExtGetFunctionLimitation returnValue = new DevResExtGetFunctionLimitation();
            CopyValue copyvalue = new CopyValue();
            // The flag is true for the SDK-to-message direction.
            copyvalue.CopyTo(true, mapping, input, returnValue);
            return returnValue;
        }

        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp4.3機能制限取得要求メッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevReqExtGetFunctionLimitation</param>
        /// <returns>変換結果</returns>
        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {
            // This table holds only the registration, device and user properties. No limitation
            // data is sent into the SDK request object.
            string[,] mapping = new string[3, 2]
            {
                {"DevReqExtGetFunctionLimitation.ApplicationRegistration","ReqGetFunctionLimitation.ApplicationRegistration"},
                {"DevReqExtGetFunctionLimitation.DeviceInformation","ReqGetFunctionLimitation.DeviceInformation"},
                {"DevReqExtGetFunctionLimitation.User","ReqGetFunctionLimitation.User"}
            };
            ReqGetFunctionLimitation returnValue = new ReqGetFunctionLimitation();
            CopyValue copyvalue = new CopyValue();
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }
    }
}
