/*
 * Converts the connection-check exchange. ToResMessage maps the SDK ResConfirmConnect to the
 * outgoing DevResExtConfirmConnect, and ToReqSdkIF maps the incoming DevReqExtConfirmConnect to
 * ReqConfirmConnect. These are the smallest tables in the folder, carrying only a result on the
 * way out and only registration and device information on the way in.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtConfirmConnectNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // TestEvent_EventConfirmConnectパラメーター変換
    internal class EventConfirmConnectParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }
        // SDK→メッセージ
        /// <summary>
        /// SDK共通I/F→下位I/F(メッセージS/MT)
        /// ResConfirmConnectをimp4.11 動作確認応答メッセージに変換する
        /// </summary>
        /// <param name="input">ResConfirmConnect</param>
        /// <returns>imp4.11 動作確認応答メッセージ</returns>
        public static DevResExtConfirmConnect ToResMessage(ResConfirmConnect input)
        {
            // This one-row table carries only Result. Its first column names the returned message
            // type and its second names the SDK input.
            string[,] mapping = new string[1, 2]
            {
                {"DevResExtConfirmConnect.Result","ResConfirmConnect.Result"}
            };
            DevResExtConfirmConnect returnValue = new DevResExtConfirmConnect();
            CopyValue copyvalue = new CopyValue();
            // The flag is true for this SDK-to-message direction.
            copyvalue.CopyTo(true, mapping, input, returnValue);
            return returnValue;
        }

        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp4.11 動作確認要求メッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevReqExtConfirmConnect</param>
        /// <returns>変換結果</returns>
        public static ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {
            // Two pairs are copied: ApplicationRegistration and DeviceInformation. No other
            // request property reaches the SDK object.
            string[,] mapping = new string[2, 2]
            {
                {"DevReqExtConfirmConnect.ApplicationRegistration","ReqConfirmConnect.ApplicationRegistration"},
                {"DevReqExtConfirmConnect.DeviceInformation","ReqConfirmConnect.DeviceInformation"}
            };
            ReqConfirmConnect returnValue = new ReqConfirmConnect();
            CopyValue copyvalue = new CopyValue();
           
            // The flag is false here because this copy runs from the message into the SDK type.
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }
    }
}
