/*
 * Converts the account-map exchange. ToReqSdkIF copies six request properties from
 * DevReqExtGetAccountMap into ReqGetAccountMap. ToResMessage copies three response properties from
 * ResGetAccountMap into DevResExtGetAccountMap. Both methods follow the same steps: declare a
 * sized name table, create an empty target, and call CopyTo on a new CopyValue with a direction
 * flag.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // TestEvent_EventGetAccountMapパラメーター変換
    internal class EventGetAccountMapParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }
        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp4.0会計情報取得要求メッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevReqExtGetAccountMap</param>
        /// <returns>変換結果</returns>
        public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {
            // The six rows include the user, the map type, the fax-map request and the cost-center
            // ID, each paired by identical property names. The declared 6 must equal the row
            // count, so any new property needs both a row and a larger size.
            string[,] mapping = new string[6, 2]
            {
                {"DevReqExtGetAccountMap.ApplicationRegistration","ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation","ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User","ReqGetAccountMap.User"},
                {"DevReqExtGetAccountMap.AccountMapType","ReqGetAccountMap.AccountMapType"},
                {"DevReqExtGetAccountMap.FaxMapRequest","ReqGetAccountMap.FaxMapRequest"},
                {"DevReqExtGetAccountMap.CostCenterID","ReqGetAccountMap.CostCenterID"}
            };
            ReqGetAccountMap returnValue = new ReqGetAccountMap();
            CopyValue copyvalue = new CopyValue();
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }
        // SDK→メッセージ
        /// <summary>
        /// SDK共通I/F→下位I/F(メッセージS/MT)
        /// ResGetAccountMapをimp4.0会計情報取得応答メッセージに変換する
        /// </summary>
        /// <param name="input">ResGetAccountMap</param>
        /// <returns>imp4.0会計情報取得応答メッセージ</returns>
        public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
        {
            // AccountMapType appears in both the request and the response tables. The first column
            // here names the returned message type.
            string[,] mapping = new string[3, 2]
            {
                {"DevResExtGetAccountMap.Result","ResGetAccountMap.Result"},
                {"DevResExtGetAccountMap.AccountMapType","ResGetAccountMap.AccountMapType"},
                {"DevResExtGetAccountMap.AccountMap","ResGetAccountMap.AccountMap"}
            };
            DevResExtGetAccountMap returnValue = new DevResExtGetAccountMap();
            CopyValue copyvalue = new CopyValue();
            // The flag is true, marking the SDK-to-message direction used by every ToResMessage in
            // this folder.
            copyvalue.CopyTo(true, mapping, input, returnValue);
            return returnValue;
        }
    }
}
