using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /**
     * class EventConfirmConnectParameter
     *  
     **/
    class EventConfirmConnectParameter
    {
        /**
         * コンストラクタ
         * 
         * */
        private EventConfirmConnectParameter()
        {
            // 何もしない。
        }

        /**
         * function ToResMessage
         * 接続確認時のパラメータ変換を行う(Res → Message)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS.ResConfirmConnect input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevResExtConfirmConnect.Result", "ResConfirmConnect.Result"}
            };

            /* 出力パラメータ生成 */
            var ret = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();

            /* パラメータコピー */
            new CopyValue().CopyTo(true, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }

        /**
         * function ToReqSdkIF
         * 接続確認時のパラメータ変換を行う(Message→Req)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration"},
                {"DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation"}
            };

            /* 出力パラメータ生成 */
            var ret = new IF.ReqConfirmConnectNS.ReqConfirmConnect();

            /* パラメータコピー */
            new CopyValue().CopyTo(false, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }
    }
}
