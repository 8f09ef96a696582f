/*
 * Converts the data-retrieval exchange. ToReqSdkIF maps DevReqExtGetData, including its Screen and
 * Langcode, into ReqGetData. ToResMessage maps ResGetData's Result, Type and OptionalMessageData
 * into DevResExtGetData. Every call creates a new result object and a new CopyValue and hands the
 * copying to CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // TestEvent_EventGetDataパラメーター変換
    internal class EventGetDataParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventGetDataParameter()
        {
        }
        
        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp4.8ファイル取得要求メッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevReqExtGetData</param>
        /// <returns>変換結果</returns>
        public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {
            // The four rows pair identical property names. Screen is the only request-specific
            // field beyond the shared registration, device and language properties.
            string[,] mapping = new string[4, 2]
            {
                {"DevReqExtGetData.ApplicationRegistration","ReqGetData.ApplicationRegistration"},
                {"DevReqExtGetData.DeviceInformation","ReqGetData.DeviceInformation"},
                {"DevReqExtGetData.Screen","ReqGetData.Screen"},
                {"DevReqExtGetData.Langcode","ReqGetData.Langcode"}
            };
            ReqGetData returnValue = new ReqGetData();
            CopyValue copyvalue = new CopyValue();
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }

        // SDK→メッセージ
        /// <summary>
        /// SDK共通I/F→下位I/F(メッセージS/MT)
        /// ResGetDataをimp4.8ファイル取得応答に変換する
        /// </summary>
        /// <param name="input">ResGetData</param>
        /// <returns>imp4.8ファイル取得応答</returns>
        public static DevResExtGetData ToResMessage(ResGetData input)
        {
            // Three properties go back to the device. As in the other response tables, the first
            // column names the returned message type.
            string[,] mapping = new string[3, 2]
            {
                {"DevResExtGetData.Result","ResGetData.Result"},
                {"DevResExtGetData.Type","ResGetData.Type"},
                {"DevResExtGetData.OptionalMessageData","ResGetData.OptionalMessageData"}
            };
            DevResExtGetData returnValue = new DevResExtGetData();
            CopyValue copyvalue = new CopyValue();
            // The flag is true for this SDK-to-message direction.
            copyvalue.CopyTo(true, mapping, input, returnValue);
            return returnValue;
        }
    }
}
