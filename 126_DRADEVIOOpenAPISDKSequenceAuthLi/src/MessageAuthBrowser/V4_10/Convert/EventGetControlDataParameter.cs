using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /**
     * class EventGetControlDataParameter
     *  
     **/
    class EventGetControlDataParameter
    {
        /**
         * コンストラクタ
         * 
         * */
        private EventGetControlDataParameter()
        {
            // 何もしない。
        }

        /**
         * function ToReqSdkIF
         * コントロールデータ取得条件時のパラメータ変換を行う(Message → Req)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration"},
                {"DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation"},
                {"DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition"},
                {"DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode"}
            };

            /* 出力パラメータ生成 */
            var ret = new IF.ReqGetControlDataNS.ReqGetControlData();

            /* パラメータコピー */
            new CopyValue().CopyTo(false, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }
        /**
         * function ToResMessage
         * コントロールデータ取得条件時のパラメータ変換を行う(Res → Message)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.ResGetControlData input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevResExtGetControlData.Result", "ResGetControlData.Result"},
                {"DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData"}
            };

            /* 出力パラメータ生成 */
            var ret = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();

            /* パラメータコピー */
            new CopyValue().CopyTo(true, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }
    }
}
