/*
 * Converts the screen-information exchange. ToReqSdkIF copies four properties, including EventInfo
 * and Langcode, from DevReqExtGetScreen into ReqGetScreen. ToResMessage copies Result and Screen
 * from ResGetScreen into DevResExtGetScreen. Each call builds its own table, target and CopyValue,
 * with a flag that is false toward the SDK and true toward the message.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // TestEvent_EventGetScreenパラメーター変換
    internal class EventGetScreenParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventGetScreenParameter()
        {
        }
        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp4.0画面情報取得要求メッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevReqExtGetScreen</param>
        /// <returns>変換結果</returns>
        public static ReqGetScreen ToReqSdkIF(DevReqExtGetScreen input)
        {
            // The four request rows pair identical names. EventInfo is the field specific to this
            // request.
            string[,] mapping = new string[4, 2]
            {
                {"DevReqExtGetScreen.ApplicationRegistration","ReqGetScreen.ApplicationRegistration"},
                {"DevReqExtGetScreen.DeviceInformation","ReqGetScreen.DeviceInformation"},
                {"DevReqExtGetScreen.EventInfo","ReqGetScreen.EventInfo"},
                {"DevReqExtGetScreen.Langcode","ReqGetScreen.Langcode"}
            };
            ReqGetScreen returnValue = new ReqGetScreen();
            CopyValue copyvalue = new CopyValue();
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }
        // SDK→メッセージ
        /// <summary>
        /// SDK共通I/F→下位I/F(メッセージS/MT)
        /// ResGetScreenをimp4.0画面情報取得応答メッセージに変換する
        /// </summary>
        /// <param name="input">ResGetScreen</param>
        /// <returns>imp4.0画面情報取得応答メッセージ</returns>
        public static DevResExtGetScreen ToResMessage(ResGetScreen input)
        {
            // Only Result and Screen are returned to the device. The first column names the
            // outgoing message type.
            string[,] mapping = new string[2, 2]
            {
                {"DevResExtGetScreen.Result","ResGetScreen.Result"},
                {"DevResExtGetScreen.Screen","ResGetScreen.Screen"}
            };
            DevResExtGetScreen returnValue = new DevResExtGetScreen();
            CopyValue copyvalue = new CopyValue();
            // The flag is true in this SDK-to-message direction.
            copyvalue.CopyTo(true, mapping, input, returnValue);
            return returnValue;
        }
    }
}
