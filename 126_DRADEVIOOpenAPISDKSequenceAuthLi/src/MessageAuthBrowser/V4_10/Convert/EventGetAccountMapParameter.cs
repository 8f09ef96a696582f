/*
 * Converts account-map data between the 4.10 browser message types and the SDK's request and
 * response types. ToReqSdkIF turns an incoming device request into an SDK request, and
 * ToResMessage turns an SDK response into the device response message. Each method builds a table
 * of dotted field paths, creates an empty output object, and has CopyValue.CopyTo fill it from the
 * input using that table. In both tables the message-side path comes first in every pair, even
 * though the message is the source in one direction and the destination in the other. The first
 * CopyTo argument also differs: false for the request direction and true for the response
 * direction.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /**
     * class EventGetAccountMapParameter
     *  
     **/
    class EventGetAccountMapParameter
    {
        /// <summary>
        /// Private, so the class cannot be instantiated and is used only through its static
        /// methods.
        /// </summary>
        private EventGetAccountMapParameter()
        {
            // 何もしない。
        }

        /**
         * function ToReqSdkIF
         * アカウント情報取得情報取得時のパラメータ変換を行う(Message → Req)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User", "ReqGetAccountMap.User"},
                {"DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType"},
                {"DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest"}
            };

            /* 出力パラメータ生成 */
            var ret = new IF.ReqGetAccountMapNS.ReqGetAccountMap();

            /* パラメータコピー */
            new CopyValue().CopyTo(false, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }

        /**
         * function ToResMessage
         * アカウント情報取得時のパラメータ変換を行う(Res → Message)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS.ResGetAccountMap input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevResExtGetAccountMap.Result", "ResGetAccountMap.Result"},
                {"DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType"},
                {"DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap"}
            };

            /* 出力パラメータ生成 */
            var ret = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();

            /* パラメータコピー */
            new CopyValue().CopyTo(true, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }
    }
}
