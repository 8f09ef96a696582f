/*
 * Converts the control-data exchange between the device message types and the SDK types.
 * ToReqSdkIF copies four request properties, including ObtainCondition and Langcode, into
 * ReqGetControlData. ToResMessage copies Result and SelectionData from ResGetControlData into the
 * outgoing message. Each call builds its own table and CopyValue, so nothing is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // TestEvent_EventGetControlDataパラメーター変換
    internal class EventGetControlDataParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventGetControlDataParameter()
        {
        }
        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp4.0操作データ取得要求メッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevReqExtGetControlData</param>
        /// <returns>変換結果</returns>
        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {
            // The four rows map registration, device information, the obtain condition and the
            // language code by identical names. Adding a property requires raising the declared 4
            // to match.
            string[,] mapping = new string[4, 2]
            {
                {"DevReqExtGetControlData.ApplicationRegistration","ReqGetControlData.ApplicationRegistration"},
                {"DevReqExtGetControlData.DeviceInformation","ReqGetControlData.DeviceInformation"},
                {"DevReqExtGetControlData.ObtainCondition","ReqGetControlData.ObtainCondition"},
                {"DevReqExtGetControlData.Langcode","ReqGetControlData.Langcode"}
            };
            ReqGetControlData returnValue = new ReqGetControlData();
            CopyValue copyvalue = new CopyValue();
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }

        // SDK→メッセージ
        /// <summary>
        /// SDK共通I/F→下位I/F(メッセージS/MT)
        /// ResGetControlDataをimp4.0操作データ取得応答に変換する
        /// </summary>
        /// <param name="input">ResGetControlData</param>
        /// <returns>imp4.0操作データ取得応答</returns>
        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {
            // Only Result and SelectionData go back to the device. The first column names the
            // DevResExtGetControlData target and the second names the SDK input.
            string[,] mapping = new string[2, 2]
            {
                {"DevResExtGetControlData.Result","ResGetControlData.Result"},
                {"DevResExtGetControlData.SelectionData","ResGetControlData.SelectionData"}
            };
            DevResExtGetControlData returnValue = new DevResExtGetControlData();
            CopyValue copyvalue = new CopyValue();
            // The flag is true for this SDK-to-message copy. The request method passes false with
            // a table of the same column order.
            copyvalue.CopyTo(true, mapping, input, returnValue);
            return returnValue;
        }
    }
}
